/*
 * Imaging property for the telescope's pose relative to the instrument. All seven getters read
 * from one readonly inner property built from the proxy's contract property, so their values stay
 * consistent with each other until the next UpdateFromProxy.
 */
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Property
{
    /// <summary>
    /// Position, rotation and trunnion value of the telescope relative to the instrument. They come
    /// from a contract property created in the constructor and refreshed by UpdateFromProxy.
    /// </summary>
    class ImagePropertyExtrinsicTelescopeRelativeToInstrument : ImagingProperty, IImagePropertyExtrinsicTelescopeRelativeToInstrument
    {
        #region Fields

        private readonly ExtrinsicTelescopeRelativeToInstrumentProperty _extrinsicTelescopeRelativeToInstrumentProperty;

        #endregion

        public ImagePropertyExtrinsicTelescopeRelativeToInstrument(IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy proxy) : base(proxy)
        {
            // The static getContractProperty accessor pulls the contract-side property out of the
            // proxy passed to the constructor, which is the same proxy the base stores as
            // ProxyObject.
            _extrinsicTelescopeRelativeToInstrumentProperty = new ExtrinsicTelescopeRelativeToInstrumentProperty(IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy.getContractProperty(proxy));
        }

        public double PositionX => _extrinsicTelescopeRelativeToInstrumentProperty.PositionX;

        public double PositionY => _extrinsicTelescopeRelativeToInstrumentProperty.PositionY;

        public double PositionZ => _extrinsicTelescopeRelativeToInstrumentProperty.PositionZ;

        public double RotationX => _extrinsicTelescopeRelativeToInstrumentProperty.RotationX;

        public double RotationY => _extrinsicTelescopeRelativeToInstrumentProperty.RotationY;

        public double RotationZ => _extrinsicTelescopeRelativeToInstrumentProperty.RotationZ;

        public double Trunnion => _extrinsicTelescopeRelativeToInstrumentProperty.Trunnion;

        /// <summary>
        /// Chains to the base update before refreshing the inner property, as the other imaging
        /// properties here do.
        /// </summary>
        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            _extrinsicTelescopeRelativeToInstrumentProperty.UpdateFromProxy();
        }
    }
}
