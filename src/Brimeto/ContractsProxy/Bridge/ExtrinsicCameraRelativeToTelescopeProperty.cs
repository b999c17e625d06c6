using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// Position and rotation of the camera relative to the telescope, plus the tracker offsets. The
    /// values are read once, at construction.
    /// </summary>
    internal class ExtrinsicCameraRelativeToTelescopeProperty
    {
        public ExtrinsicCameraRelativeToTelescopeProperty(IExtrinsicCameraRelativeToTelescopeImagePropertyProxy proxy)
        {
            CameraPositionX = proxy.getCameraPositionX();
            CameraPositionY = proxy.getCameraPositionY();
            CameraPositionZ = proxy.getCameraPositionZ();
            CameraRotationX = proxy.getCameraRotationX();
            CameraRotationY = proxy.getCameraRotationY();
            CameraRotationZ = proxy.getCameraRotationZ();
            HorizontalTrackerOffset = proxy.getHorizontalTrackerOffset();
            VerticalTrackerOffset = proxy.getVerticalTrackerOffset();
        }

        public double CameraPositionX { get; }

        public double CameraPositionY { get; }

        public double CameraPositionZ { get; }

        public double CameraRotationX { get; }

        public double CameraRotationY { get; }

        public double CameraRotationZ { get; }

        public double HorizontalTrackerOffset { get; }

        public double VerticalTrackerOffset { get; }
    }
}
