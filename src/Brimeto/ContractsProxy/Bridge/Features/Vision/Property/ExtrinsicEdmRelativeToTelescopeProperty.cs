using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge.Features.Vision.Property
{
    /// <summary>
    /// Position and rotation of the distance meter relative to the telescope. The values are as
    /// the driver reported them at the last UpdateFromProxy.
    /// </summary>
    internal class ExtrinsicEdmRelativeToTelescopeProperty
    {
        #region Fields

        private readonly IExtrinsicEdmRelativeToTelescopeImagePropertyProxy _proxy;

        #endregion

        public ExtrinsicEdmRelativeToTelescopeProperty(IExtrinsicEdmRelativeToTelescopeImagePropertyProxy proxy)
        {
            _proxy = proxy;
            UpdateFromProxy();
        }

        public double EdmPositionX { get; private set; }

        public double EdmPositionY { get; private set; }

        public double EdmPositionZ { get; private set; }

        public double EdmRotationX { get; private set; }

        public double EdmRotationY { get; private set; }

        public double EdmRotationZ { get; private set; }

        /// <summary>
        /// Reads every value again from the driver.
        /// </summary>
        public void UpdateFromProxy()
        {
            EdmPositionX = _proxy.getEdmPositionX();
            EdmPositionY = _proxy.getEdmPositionY();
            EdmPositionZ = _proxy.getEdmPositionZ();
            EdmRotationX = _proxy.getEdmRotationX();
            EdmRotationY = _proxy.getEdmRotationY();
            EdmRotationZ = _proxy.getEdmRotationZ();
        }
    }
}
