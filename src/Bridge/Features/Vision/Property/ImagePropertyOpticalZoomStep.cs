/*
 * Wraps an imaging-property proxy as the optical zoom property; ZoomStep is read from the
 * converted proxy object each time it is accessed.
 */
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Property
{
	internal class ImagePropertyOpticalZoomStep : ImagingProperty, IImagePropertyOpticalZoomStep
    {
		public ImagePropertyOpticalZoomStep(IImagingPropertyProxy proxy) : base(proxy)
        {
		}

		public int ZoomStep => IImagingPropertyProxy.getImagePropertyOpticalZoomStep(ProxyObject).getZoomStep();
	}
}
