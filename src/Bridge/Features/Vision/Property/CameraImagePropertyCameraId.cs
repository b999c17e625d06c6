/*
 * Wraps an imaging-property proxy as the camera-ID property; ID converts ProxyObject to the
 * camera-ID proxy and reads the value from it on every access, caching nothing.
 */
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Property
{
    internal class CameraImagePropertyCameraId : ImagingProperty, ICameraImagePropertyCameraId
    {
        public CameraImagePropertyCameraId(IImagingPropertyProxy proxy) : base(proxy)
        {
        }

        public ImagingPropertyType CameraPropertyType => ImagingPropertyType.CameraID;

        public int ID => IImagingPropertyProxy.getCameraImagePropertyCameraId(ProxyObject).getID();
    }
}
