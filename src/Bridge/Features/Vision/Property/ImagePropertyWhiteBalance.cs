/*
 * Exposes which white balance setting an imaging property reports. It keeps its own typed
 * reference to the proxy, because the base stores the proxy only as IImagingPropertyProxy. It
 * converts the proxy enum to the contract enum through the nested WhiteBalanceTypeMap on each
 * read.
 */
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Property;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Property
{
    class ImagePropertyWhiteBalance : ImagingProperty, IImagePropertyWhiteBalance
    {
        #region Fields

        /// <summary>
        /// The same object the base holds as ProxyObject, kept with its specific type so that
        /// getWhiteBalanceType is reachable.
        /// </summary>
        private readonly IImagePropertyWhiteBalanceProxy _proxy;

        #endregion

        public ImagePropertyWhiteBalance(IImagePropertyWhiteBalanceProxy proxy) : base(proxy)
        {
            _proxy = proxy;
        }

        /// <summary>
        /// Read live on each access. Because of that, the class does not override UpdateFromProxy:
        /// there is no cached value to refresh.
        /// </summary>
        public WhiteBalanceType WhiteBalanceType => MappingTable<WhiteBalanceTypeMap, WhiteBalanceType, WhiteBalanceTypeProxy>.Map.MapValueToKey(_proxy.getWhiteBalanceType());

        #region nested type: WhiteBalanceTypeMap

        /// <summary>
        /// Five pairs. A proxy value outside them has no entry to map back to.
        /// </summary>
        private class WhiteBalanceTypeMap : MappingTable<WhiteBalanceTypeMap, WhiteBalanceType, WhiteBalanceTypeProxy>
        {
            protected override void Fill()
            {
                Add(WhiteBalanceType.Automatic, WhiteBalanceTypeProxy.WBT_Automatic);
                Add(WhiteBalanceType.Daylight, WhiteBalanceTypeProxy.WBT_Daylight);
                Add(WhiteBalanceType.Cloudy, WhiteBalanceTypeProxy.WBT_Cloudy);
                Add(WhiteBalanceType.LightBulb, WhiteBalanceTypeProxy.WBT_LightBulb);
                Add(WhiteBalanceType.Neon, WhiteBalanceTypeProxy.WBT_Neon);
            }
        }

        #endregion
    }
}
