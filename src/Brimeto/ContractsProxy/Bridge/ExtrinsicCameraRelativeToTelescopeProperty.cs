using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// Position and rotation of the camera relative to the telescope, plus the tracker offsets. The
    /// values are as the driver reported them at the last UpdateFromProxy.
    /// </summary>
    internal class ExtrinsicCameraRelativeToTelescopeProperty
    {
        #region Fields

        private readonly IExtrinsicCameraRelativeToTelescopeImagePropertyProxy _proxy;

        #endregion

        public ExtrinsicCameraRelativeToTelescopeProperty(IExtrinsicCameraRelativeToTelescopeImagePropertyProxy proxy)
        {
            _proxy = proxy;
            UpdateFromProxy();
        }

        public double CameraPositionX { get; private set; }

        public double CameraPositionY { get; private set; }

        public double CameraPositionZ { get; private set; }

        public double CameraRotationX { get; private set; }

        public double CameraRotationY { get; private set; }

        public double CameraRotationZ { get; private set; }

        public double HorizontalTrackerOffset { get; private set; }

        public double VerticalTrackerOffset { get; private set; }

        /// <summary>
        /// Reads every value again from the driver.
        /// </summary>
        public void UpdateFromProxy()
        {
            CameraPositionX = _proxy.getCameraPositionX();
            CameraPositionY = _proxy.getCameraPositionY();
            CameraPositionZ = _proxy.getCameraPositionZ();
            CameraRotationX = _proxy.getCameraRotationX();
            CameraRotationY = _proxy.getCameraRotationY();
            CameraRotationZ = _proxy.getCameraRotationZ();
            HorizontalTrackerOffset = _proxy.getHorizontalTrackerOffset();
            VerticalTrackerOffset = _proxy.getVerticalTrackerOffset();
        }
    }
}
