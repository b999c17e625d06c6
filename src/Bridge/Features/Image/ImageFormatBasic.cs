/*
 * Plain image format wrapper that passes its format proxy to the shared ImageFormat base and adds
 * nothing.
 */
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Image;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Image
{
	internal class ImageFormatBasic : ImageFormat
	{
        public ImageFormatBasic(IImageFormatProxy imageFormatProxy) : base(imageFormatProxy)
        {
        }
    }
}
