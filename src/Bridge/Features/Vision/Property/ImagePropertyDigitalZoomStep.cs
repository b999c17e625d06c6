/*
 * Wraps an imaging-property proxy as the digital zoom property; ZoomStep is read from the
 * converted proxy object each time it is accessed.
 */
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Property
{
	internal class ImagePropertyDigitalZoomStep : ImagingProperty, IImagePropertyDigitalZoomStep
    {
		public ImagePropertyDigitalZoomStep(IImagingPropertyProxy proxy) : base(proxy)
        {
		}

		public int ZoomStep => IImagingPropertyProxy.getImagePropertyDigitalZoomStep(ProxyObject).getZoomStep();
	}
}
