/*
 * Wraps an imaging-property proxy as the orientation property, reports Orientation as its property
 * type, and reads the orientation string from the converted proxy object on every access.
 */
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Property
{
	internal class CameraImagePropertyOrientation : ImagingProperty, ICameraImagePropertyOrientation
    {
		public CameraImagePropertyOrientation(IImagingPropertyProxy proxy) : base(proxy)
        {
		}

		public override ImagingPropertyType ImagingPropertyType => ImagingPropertyType.Orientation;

		public string Orientation => IImagingPropertyProxy.getCameraImagePropertyOrientation(ProxyObject).getOrientation();
	}
}
