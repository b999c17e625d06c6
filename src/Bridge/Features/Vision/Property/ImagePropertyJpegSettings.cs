/*
 * Wraps a JPEG-settings proxy as an imaging property; Quality converts ProxyObject to the
 * JPEG-settings proxy and reads the quality from it on every access.
 */
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Property
{
    internal class ImagePropertyJpegSettings : ImagingProperty, IImagePropertyJpegSettings
    {
        private readonly IImagePropertyJpegSettingsProxy _proxy;

        public ImagePropertyJpegSettings(IImagePropertyJpegSettingsProxy proxyObject)
            : base(proxyObject)
        {
            _proxy = proxyObject;
        }

        public double Quality => IImagingPropertyProxy.getImagePropertyJpegSettings(ProxyObject).getQuality();
    }
}
