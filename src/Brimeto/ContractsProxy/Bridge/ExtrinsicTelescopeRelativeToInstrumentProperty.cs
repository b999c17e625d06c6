using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// Position, rotation and trunnion value of the telescope relative to the instrument. The
    /// values are read once, at construction.
    /// </summary>
    internal class ExtrinsicTelescopeRelativeToInstrumentProperty
    {
        public ExtrinsicTelescopeRelativeToInstrumentProperty(IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy proxy)
        {
            PositionX = proxy.getPositionX();
            PositionY = proxy.getPositionY();
            PositionZ = proxy.getPositionZ();
            RotationX = proxy.getRotationX();
            RotationY = proxy.getRotationY();
            RotationZ = proxy.getRotationZ();
            Trunnion = proxy.getTrunnion();
        }

        public double PositionX { get; }

        public double PositionY { get; }

        public double PositionZ { get; }

        public double RotationX { get; }

        public double RotationY { get; }

        public double RotationZ { get; }

        public double Trunnion { get; }
    }
}
