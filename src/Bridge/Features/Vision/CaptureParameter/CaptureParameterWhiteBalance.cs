/*
 * Wraps the white balance capture parameter. Each member fetches the proxy's white-balance view
 * again and forwards the call, so the current type and the supported list always come from the
 * proxy. The nested WhiteBalanceMap converts between the interface WhiteBalanceType and the proxy
 * WhiteBalanceTypeProxy in both directions: toward the proxy for IsSupported and the setter, and
 * back for the getter and the list.
 */
using System.Collections.Generic;
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.CaptureParameter
{
    internal class CaptureParameterWhiteBalance : ICaptureParameterWhiteBalance, IProxyObjectHolder<ICaptureParameterProxy>
    {
        /// <summary>
        /// This proxy is the only state held; the members re-read through it, so UpdateFromProxy
        /// has nothing to do.
        /// </summary>
        public CaptureParameterWhiteBalance(ICaptureParameterProxy proxy)
        {
            ProxyObject = proxy;
        }
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.WhiteBalance; }
        }
        public IEnumerable<WhiteBalanceType> ListSupportedWhiteBalanceTypes()
        {
            // Lazy: the proxy is queried when enumeration begins and again on each re-enumeration,
            // and each item is mapped back as it is yielded.
            foreach (WhiteBalanceTypeProxy proxy in
                ICaptureParameterProxy.getCaptureParameterWhiteBalance(ProxyObject).listSupportedWhiteBalanceTypes())
            {
                yield return WhiteBalanceMap.Map.MapValueToKey(proxy);
            }
        }
        public bool IsSupported(WhiteBalanceType whiteBalanceType)
        {
            // The interface type is mapped first, so the proxy answers about its own enum value.
            return ICaptureParameterProxy.getCaptureParameterWhiteBalance(ProxyObject).isSupported(
                WhiteBalanceMap.Map.MapKeyToValue(whiteBalanceType));
        }
        public WhiteBalanceType WhiteBalanceType
        {
            get
            {
                return WhiteBalanceMap.Map.MapValueToKey(
                    ICaptureParameterProxy.getCaptureParameterWhiteBalance(ProxyObject).getWhiteBalanceType());
            }
            set
            {
                // The write sends the mapped proxy value, which mirrors the getter's
                // proxy-to-interface lookup.
                ICaptureParameterProxy.getCaptureParameterWhiteBalance(ProxyObject).setWhiteBalanceType(
                    WhiteBalanceMap.Map.MapKeyToValue(value));
            }
        }
        public ICaptureParameterProxy ProxyObject { get; private set; }
        public void UpdateFromProxy()
        {
            // nothing to do here
        }
        private class WhiteBalanceMap : MappingTable<WhiteBalanceMap, WhiteBalanceType, WhiteBalanceTypeProxy>
        {
            /// <summary>
            /// Five pairs link the two enums. Both lookup directions use them, so a new white
            /// balance type has to be added here on both sides of one Add call.
            /// </summary>
            protected override void Fill()
            {
                Add(WhiteBalanceType.Automatic, WhiteBalanceTypeProxy.WBT_Automatic);
                Add(WhiteBalanceType.Cloudy, WhiteBalanceTypeProxy.WBT_Cloudy);
                Add(WhiteBalanceType.Daylight, WhiteBalanceTypeProxy.WBT_Daylight);
                Add(WhiteBalanceType.LightBulb, WhiteBalanceTypeProxy.WBT_LightBulb);
                Add(WhiteBalanceType.Neon, WhiteBalanceTypeProxy.WBT_Neon);
            }
        }
    }
}
