using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// Position, rotation and trunnion value of the telescope relative to the instrument. The
    /// values are as the driver reported them at the last UpdateFromProxy.
    /// </summary>
    internal class ExtrinsicTelescopeRelativeToInstrumentProperty
    {
        #region Fields

        private readonly IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy _proxy;

        #endregion

        public ExtrinsicTelescopeRelativeToInstrumentProperty(IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy proxy)
        {
            _proxy = proxy;
            UpdateFromProxy();
        }

        public double PositionX { get; private set; }

        public double PositionY { get; private set; }

        public double PositionZ { get; private set; }

        public double RotationX { get; private set; }

        public double RotationY { get; private set; }

        public double RotationZ { get; private set; }

        public double Trunnion { get; private set; }

        /// <summary>
        /// Reads every value again from the driver.
        /// </summary>
        public void UpdateFromProxy()
        {
            PositionX = _proxy.getPositionX();
            PositionY = _proxy.getPositionY();
            PositionZ = _proxy.getPositionZ();
            RotationX = _proxy.getRotationX();
            RotationY = _proxy.getRotationY();
            RotationZ = _proxy.getRotationZ();
            Trunnion = _proxy.getTrunnion();
        }
    }
}
