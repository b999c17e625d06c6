/*
 * Wraps an image format proxy as the public ImageFormatBasic type, fixing the format type once at
 * construction by mapping the proxy's format type through ImageFormatTypeMap. The proxy stays
 * reachable through ProxyObject, as IProxyObjectHolder requires.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Image
{
    internal class ImageFormat : ImageFormatBasic, IProxyObjectHolder<IImageFormatProxy>
    {
        public ImageFormat(IImageFormatProxy imageFormatProxy) 
            : base(ImageFormatTypeMap.Map.MapValueToKey(imageFormatProxy.getFormatType()))
        {
            ProxyObject = imageFormatProxy;
        }

        public IImageFormatProxy ProxyObject { get; }

        public void UpdateFromProxy()
        {
        }

        /// <summary>
        /// Pairs each of the six public format types with one proxy type; RawImageFormat
        /// corresponds to IFT_Raw, the one pair whose names differ.
        /// </summary>
        public class ImageFormatTypeMap : MappingTable<ImageFormatTypeMap, ImageFormatType, ImageFormatTypeProxy>
        {
            protected override void Fill()
            {
                Add(ImageFormatType.Bmp, ImageFormatTypeProxy.IFT_Bmp);
                Add(ImageFormatType.H264, ImageFormatTypeProxy.IFT_H264);
                Add(ImageFormatType.Jpeg, ImageFormatTypeProxy.IFT_Jpeg);
                Add(ImageFormatType.RGB_Tiff, ImageFormatTypeProxy.IFT_RGB_Tiff);
                Add(ImageFormatType.RawImageFormat, ImageFormatTypeProxy.IFT_Raw);
                Add(ImageFormatType.RgbaPixels32NoHeader, ImageFormatTypeProxy.IFT_RgbaPixels32NoHeader);
            }
        }
    }
}
