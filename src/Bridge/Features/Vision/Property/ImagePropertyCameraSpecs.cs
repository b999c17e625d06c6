/*
 * Exposes the camera pixel size of an imaging property. The value is read from a CameraProperty
 * that the constructor builds from the proxy's contract property, and it is refreshed through
 * UpdateFromProxy.
 */
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Property
{
    class ImagePropertyCameraSpecs : ImagingProperty, IImagePropertyCameraSpecs
    {
        #region Fields

        private readonly CameraProperty _cameraProperty;

        #endregion

        public ImagePropertyCameraSpecs(IImagePropertyCameraSpecsProxy proxy) : base(proxy)
        {
            _cameraProperty = new CameraProperty(IImagePropertyCameraSpecsProxy.getContractProperty(proxy));
        }

        public double PixelSize => _cameraProperty.PixelSize;

        /// <summary>
        /// Refreshes the base first, then the wrapped CameraProperty, so that PixelSize reflects
        /// the proxy.
        /// </summary>
        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            _cameraProperty.UpdateFromProxy();
        }
    }
}
