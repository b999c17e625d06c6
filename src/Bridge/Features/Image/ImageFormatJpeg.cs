/*
 * Wraps a format proxy as a JPEG format: construction goes through the shared ImageFormat base,
 * and Quality reads and writes the JPEG proxy, which is derived from ProxyObject through
 * getIImageFormatJpeg on every access, so no quality value is stored here.
 */
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Image;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Image
{
	internal class ImageFormatJpeg : ImageFormat, IImageFormatJpeg
	{
        public ImageFormatJpeg(IImageFormatProxy imageFormatProxy) : base(imageFormatProxy)
        {
        }

        public IImageFormatJpegProxy ImageFormatJpegProxy => IImageFormatProxy.getIImageFormatJpeg(ProxyObject);
        
        public double Quality
        {
            get => ImageFormatJpegProxy.getQuality();
            set => ImageFormatJpegProxy.setQuality(value);
        }
	}
}
