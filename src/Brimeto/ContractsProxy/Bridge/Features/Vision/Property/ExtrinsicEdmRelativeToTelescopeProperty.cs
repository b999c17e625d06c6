using Brimeto.ContractsProxy.Wrapper;

namespace Brimeto.ContractsProxy.Bridge.Features.Vision.Property
{
    /// <summary>
    /// Position and rotation of the distance meter relative to the telescope. The values are read
    /// once, at construction.
    /// </summary>
    internal class ExtrinsicEdmRelativeToTelescopeProperty
    {
        public ExtrinsicEdmRelativeToTelescopeProperty(IExtrinsicEdmRelativeToTelescopeImagePropertyProxy proxy)
        {
            EdmPositionX = proxy.getEdmPositionX();
            EdmPositionY = proxy.getEdmPositionY();
            EdmPositionZ = proxy.getEdmPositionZ();
            EdmRotationX = proxy.getEdmRotationX();
            EdmRotationY = proxy.getEdmRotationY();
            EdmRotationZ = proxy.getEdmRotationZ();
        }

        public double EdmPositionX { get; }

        public double EdmPositionY { get; }

        public double EdmPositionZ { get; }

        public double EdmRotationX { get; }

        public double EdmRotationY { get; }

        public double EdmRotationZ { get; }
    }
}
