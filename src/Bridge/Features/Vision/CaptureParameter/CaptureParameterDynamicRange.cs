/*
 * Exposes the dynamic-range capture parameter and converts between the contract's DynamicRange
 * enum and the proxy's DynamicRangeProxy enum. The conversion goes through the nested
 * DynamicRangeMap, a MappingTable reached statically through its generic type, with the map class
 * passed as its own first argument. Reads and writes go straight to the dynamic-range view of the
 * proxy, so nothing is cached.
 */
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Features.Common;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.CaptureParameter
{
    class CaptureParameterDynamicRange : ICaptureParameterDynamicRange, IProxyObjectHolder<ICaptureParameterProxy>
    {
        public CaptureParameterDynamicRange(ICaptureParameterProxy proxy)
        {
            ProxyObject = proxy;
        }

        #region ICaptureParameterDynamicRange Implementation

        public CaptureParameterType Type => CaptureParameterType.DynamicRange;

        public DynamicRange DynamicRange
        {
            // Proxy value to contract value: for example, DR_LOW from the proxy maps back to
            // LowDynamicRange.
            get { return MappingTable<DynamicRangeMap, DynamicRange, DynamicRangeProxy>.Map.MapValueToKey(ICaptureParameterProxy.getCaptureParameterDynamicRange(ProxyObject).getDynamicRange()); }
            // Contract value to proxy value, the reverse of the getter: HighDynamicRange is sent
            // as DR_HIGH.
            set { ICaptureParameterProxy.getCaptureParameterDynamicRange(ProxyObject).setDynamicRange(MappingTable<DynamicRangeMap, DynamicRange, DynamicRangeProxy>.Map.MapKeyToValue(value)); }
        }

        #endregion

        #region Implementation of IProxyObjectHolder

        public ICaptureParameterProxy ProxyObject { get; }

        #endregion

        #region Implementation of IContractObjectHolder

        public void UpdateFromProxy()
        {
            /* intentionally left blank */
        }

        #endregion

        #region nested type: DynamicRangeMap

        /// <summary>
        /// Pairs each contract enum member, as the key, with its proxy counterpart, as the value. A
        /// member added to either enum must also be added in Fill, or it has no translation.
        /// </summary>
        private class DynamicRangeMap : MappingTable<DynamicRangeMap, DynamicRange, DynamicRangeProxy>
        {
            protected override void Fill()
            {
                Add(DynamicRange.HighDynamicRange, DynamicRangeProxy.DR_HIGH);
                Add(DynamicRange.LowDynamicRange, DynamicRangeProxy.DR_LOW);
            }
        }

        #endregion
    }
}
