/*
 * Wraps a slope-distance proxy; SlopeDistance converts ProxyObject through the generic
 * imaging-property proxy and reads the distance again on every access.
 */
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Property
{
	internal class ImagePropertySlopeDistance : ImagingProperty, IImagePropertySlopeDistance
    {
		public ImagePropertySlopeDistance(IImagePropertySlopeDistanceProxy proxy) : base(proxy)
        {
		}

		public double SlopeDistance => IImagingPropertyProxy.getImagePropertySlopeDistance(ProxyObject).getSlopeDistance();
	}
}
