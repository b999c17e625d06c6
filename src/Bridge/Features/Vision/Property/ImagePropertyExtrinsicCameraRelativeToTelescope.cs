/*
 * Exposes the camera's position, rotation and horizontal and vertical tracker offsets relative to
 * the telescope. The constructor builds an ExtrinsicCameraRelativeToTelescopeProperty from the
 * proxy's contract property, and all eight getters delegate to it. Values therefore change only as
 * that inner property changes. UpdateFromProxy refreshes it after the base class has run its own
 * update.
 */
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Property
{
    class ImagePropertyExtrinsicCameraRelativeToTelescope : ImagingProperty, IImagePropertyExtrinsicCameraRelativeToTelescope
    {
        #region Fields

        private readonly ExtrinsicCameraRelativeToTelescopeProperty _extrinsicCameraRelativeToTelescopeProperty;

        #endregion

        public ImagePropertyExtrinsicCameraRelativeToTelescope(IImagePropertyExtrinsicCameraRelativeToTelescopeProxy proxy) : base(proxy)
        {
            // Built once from the contract property taken from the proxy. The field is readonly,
            // so later refreshes update this object in place rather than replacing it.
            _extrinsicCameraRelativeToTelescopeProperty = new ExtrinsicCameraRelativeToTelescopeProperty(IImagePropertyExtrinsicCameraRelativeToTelescopeProxy.getContractProperty(proxy));
        }

        public double CameraPositionX => _extrinsicCameraRelativeToTelescopeProperty.CameraPositionX;

        public double CameraPositionY => _extrinsicCameraRelativeToTelescopeProperty.CameraPositionY;

        public double CameraPositionZ => _extrinsicCameraRelativeToTelescopeProperty.CameraPositionZ;

        public double CameraRotationX => _extrinsicCameraRelativeToTelescopeProperty.CameraRotationX;

        public double CameraRotationY => _extrinsicCameraRelativeToTelescopeProperty.CameraRotationY;

        public double CameraRotationZ => _extrinsicCameraRelativeToTelescopeProperty.CameraRotationZ;

        public double HorizontalTrackerOffset => _extrinsicCameraRelativeToTelescopeProperty.HorizontalTrackerOffset;

        public double VerticalTrackerOffset => _extrinsicCameraRelativeToTelescopeProperty.VerticalTrackerOffset;

        /// <summary>
        /// The base update comes first, then the inner property refresh. A subclass that overrides
        /// this should also call base to keep the chain intact.
        /// </summary>
        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            _extrinsicCameraRelativeToTelescopeProperty.UpdateFromProxy();
        }
    }
}
