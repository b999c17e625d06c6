/*
 * Adapts a native image capture proxy to the IImageCapture interface by translating enum values
 * through mapping tables and wrapping proxy results in managed objects. Whichever constructor is
 * used, the proxy is kept as ProxyObject, and every image-specific call derives the image capture
 * view from it again through getIImageCapture rather than caching that view. A property query maps
 * the interface property type to its proxy value, then down-casts and wraps the returned property
 * proxy according to the requested type. Only the timestamp is cached; width, height, format and
 * stream are read from the proxy on each access.
 */
using System;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Property;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;
using IO = System.IO;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Image
{
	internal class ImageCapture : IImageCapture, IProxyObjectHolder<ICaptureProxy>
	{
        /// <summary>
        /// Both constructors store their argument as the same ProxyObject; an IImageCaptureProxy is
        /// accepted here because it can be assigned to ICaptureProxy.
        /// </summary>
        public ImageCapture(IImageCaptureProxy proxy)
        {
            ProxyObject = proxy;
        }

        public ImageCapture(ICaptureProxy captureProxy)
        {
            ProxyObject = captureProxy;
        }

        /// <summary>
        /// Evaluated on every access, so each use converts ProxyObject again through the static
        /// getIImageCapture helper.
        /// </summary>
        private IImageCaptureProxy IImageCaptureProxy => IImageCaptureProxy.getIImageCapture(ProxyObject);

        public CaptureType CaptureType => CaptureTypeMap.Map.MapValueToKey(ProxyObject.getCaptureType());

        public DateTime TimeStamp
        {
            get
            {
                // The proxy value is read as seconds since 1970-01-01 00:00 and converted once,
                // with DateTimeKind.Unspecified; for example 86400 gives 1970-01-02 00:00. Later
                // reads return the cached value, so a changed proxy timestamp is not picked up.
                if (_timeStamp == null)
                {
                    _timeStamp = new System.DateTime(1970, 1, 1, 0, 0, 0)
                        .AddSeconds(IImageCaptureProxy.getTimeStamp());
                }

                return _timeStamp.Value;
            }
        }

        public bool HasProperty(ImagingPropertyType type)
        {
            // The && short-circuits, so a type missing from ImagePropertyTypeMap returns false
            // without calling MapKeyToValue or the proxy.
            return ImagingProperty.ImagePropertyTypeMap.Map.HasValueForKey(type) &&
                   IImageCaptureProxy.hasProperty(ImagingProperty.ImagePropertyTypeMap.Map.MapKeyToValue(type));
        }

        public bool HasProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> type)
            where TImagingProperty : IImagingProperty
        {
            // The typed overload converts to the untyped ImagingPropertyType and reuses the same
            // check.
            return HasProperty((ImagingPropertyType)type);
        }

        public IImagingProperty GetProperty(ImagingPropertyType type)
        {
            var imagingProperty =
                IImageCaptureProxy.getProperty(ImagingProperty.ImagePropertyTypeMap.Map.MapKeyToValue(type));

            // A null proxy result is returned as null before any down-cast; otherwise each branch
            // below compares the requested type, down-casts the property proxy through the
            // matching static IImagingPropertyProxy getter and wraps it, and a type without a
            // branch falls through to null.
            if (imagingProperty == null)
            {
                return null;
            }

            // @formatter:off

            if (type == ImagingPropertyType.CameraSpecs)
                return new ImagePropertyCameraSpecs(
                    IImagingPropertyProxy.getImagePropertyCameraSpecs(imagingProperty));

            if (type == ImagingPropertyType.Intrinsic)
                return new ImagePropertyIntrinsic(IImagingPropertyProxy.getImagePropertyIntrinsic(imagingProperty));

            if (type == ImagingPropertyType.IntrinsicImage)
                return new ImagePropertyIntrinsicImage(
                    IImagingPropertyProxy.getImagePropertyIntrinsicImage(imagingProperty));

            if (type == ImagingPropertyType.Distortion)
                return new ImagePropertyIntrinsicDistortion(
                    IImagingPropertyProxy.getImagePropertyIntrinsicDistortion(imagingProperty));

            if (type == ImagingPropertyType.CameraRelativeToTelescope)
                return
                    new ImagePropertyExtrinsicCameraRelativeToTelescope(
                        IImagingPropertyProxy.getImagePropertyExtrinsicCameraRelativeToTelescope(
                            imagingProperty));

            if (type == ImagingPropertyType.TelescopeRelativeToInstrument)
                return new ImagePropertyExtrinsicTelescopeRelativeToInstrument(
                    IImagingPropertyProxy.getImagePropertyExtrinsicTelescopeRelativeToInstrument(
                        imagingProperty));

            if (type == ImagingPropertyType.WhiteBalance)
                return new ImagePropertyWhiteBalance(
                    IImagingPropertyProxy.getImagePropertyWhiteBalance(imagingProperty));

            if (type == ImagingPropertyType.Flip)
                return new ImagePropertyFlip(IImagingPropertyProxy.getImagePropertyFlip(imagingProperty));

            if (type == ImagingPropertyType.DigitalZoomStep)
                return new ImagePropertyDigitalZoomStep(
                    IImagingPropertyProxy.getImagePropertyDigitalZoomStep(imagingProperty));

            if (type == ImagingPropertyType.OpticalZoomStep)
                return new ImagePropertyOpticalZoomStep(
                    IImagingPropertyProxy.getImagePropertyOpticalZoomStep(imagingProperty));

            if (type == ImagingPropertyType.CameraID)
                return new CameraImagePropertyCameraId(
                    IImagingPropertyProxy.getCameraImagePropertyCameraId(imagingProperty));

            if (type == ImagingPropertyType.Orientation)
                return new CameraImagePropertyOrientation(
                    IImagingPropertyProxy.getCameraImagePropertyOrientation(imagingProperty));

            if (type == ImagingPropertyType.EdmRelativeToTelescope)
                return
                    new ImagePropertyExtrinsicEdmRelativeToTelescope(
                        IImagingPropertyProxy.getImagePropertyExtrinsicEdmRelativeToTelescope(imagingProperty));

            if (type == ImagingPropertyType.SlopeDistance)
                return new ImagePropertySlopeDistance(
                    IImagingPropertyProxy.getImagePropertySlopeDistance(imagingProperty));

            if (type == ImagingPropertyType.JpegSettings)
                return new ImagePropertyJpegSettings(
                    IImagingPropertyProxy.getImagePropertyJpegSettings(imagingProperty));

            // @formatter:on
            
            return null;
        }

        public TImagingProperty GetProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> type)
            where TImagingProperty : class, IImagingProperty
        {
            // The explicit cast yields null when GetProperty returns null, and throws
            // InvalidCastException if the built wrapper is not a TImagingProperty.
            return (TImagingProperty)GetProperty((ImagingPropertyType)type);
        }

        /// <summary>
        /// Its single entry pairs Image with CT_Image, which MapValueToKey uses for the CaptureType
        /// property.
        /// </summary>
        public class CaptureTypeMap : MappingTable<CaptureTypeMap, CaptureType, CaptureTypeProxy>
		{
			#region MappingTable

			protected override void Fill()
			{
                Add(Interfaces.Vision.Image.CaptureType.Image, CaptureTypeProxy.CT_Image);
            }

            #endregion MappingTable

        }

        public IO.Stream Stream
        {
            get
            {
                // Each read copies the whole image into a new buffer and returns a new
                // MemoryStream over it, so every caller gets its own stream.
                var length = IImageCaptureProxy.getStreamLength();
                // A non-positive length fails before any buffer is allocated.
                if(length <= 0)
                    throw new InvalidOperationException();
                var buffer = new byte[length];
                // getStream returns the number of bytes it wrote; any other count than the full
                // length, such as 500 written for a 1000-byte length, is rejected instead of
                // returning a partly filled stream.
                if(length != IImageCaptureProxy.getStream(buffer))
                    throw new InvalidOperationException();

                return new IO.MemoryStream(buffer);
            }
        }

        public int Width => (int) IImageCaptureProxy.getWidth();

        public int Height => (int) IImageCaptureProxy.getHeight();

        /// <summary>
        /// Private two-way table for the six image formats; Format maps a proxy value back to
        /// ImageFormatType through it.
        /// </summary>
        private class ImageFormatMap : MappingTable<ImageFormatMap, ImageFormatType, ImageFormatTypeProxy>
        {
            #region MappingTable

            protected override void Fill()
            {
                // @formatter:off

                Add(ImageFormatType.Bmp, ImageFormatTypeProxy.IFT_Bmp);
                Add(ImageFormatType.Jpeg, ImageFormatTypeProxy.IFT_Jpeg);
                Add(ImageFormatType.RawImageFormat, ImageFormatTypeProxy.IFT_Raw);
                Add(ImageFormatType.RGB_Tiff, ImageFormatTypeProxy.IFT_RGB_Tiff);
                Add(ImageFormatType.RgbaPixels32NoHeader, ImageFormatTypeProxy.IFT_RgbaPixels32NoHeader);
                Add(ImageFormatType.H264, ImageFormatTypeProxy.IFT_H264);

                // @formatter:on
            }

            #endregion MappingTable
        }

        public ImageFormatType Format => ImageFormatMap.Map.MapValueToKey(IImageCaptureProxy.getFormat());

        /// <summary>
        /// Set only by the constructors and used by every proxy call in this class.
        /// </summary>
        public ICaptureProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
        }

        /// <summary>
        /// Null until TimeStamp is first read; holds the converted value afterwards.
        /// </summary>
        private System.DateTime? _timeStamp;
    }
}
