/*
 * Exposes a camera brightness capture parameter by forwarding each read and write to the wrapped
 * capture-parameter proxy. Every member fetches the brightness view afresh through the static
 * accessor on ICaptureParameterProxy, so this object caches nothing and always reflects the
 * proxy's current state.
 */
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Features.Common;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.CaptureParameter
{
    class CaptureParameterBrightness : ICaptureParameterBrightness, IProxyObjectHolder<ICaptureParameterProxy>
    {
        public CaptureParameterBrightness(ICaptureParameterProxy proxy)
        {
            ProxyObject = proxy;
        }

        #region ICaptureParameterBrightness Implementation

        public CaptureParameterType Type => CaptureParameterType.Brightness;

        /// <summary>
        /// MinBrightness and MaxBrightness are re-read from the proxy on each access, not captured
        /// at construction.
        /// </summary>
        public int MinBrightness => ICaptureParameterProxy.getCaptureParameterBrightness(ProxyObject).getMinBrightness();

        public int MaxBrightness => ICaptureParameterProxy.getCaptureParameterBrightness(ProxyObject).getMaxBrightness();

        public int Brightness
        {
            get { return ICaptureParameterProxy.getCaptureParameterBrightness(ProxyObject).getBrightness(); }
            // The value is forwarded as given, with no check here against MinBrightness or
            // MaxBrightness.
            set { ICaptureParameterProxy.getCaptureParameterBrightness(ProxyObject).setBrightness(value); }
        }

        #endregion

        #region Implementation of IProxyObjectHolder

        public ICaptureParameterProxy ProxyObject { get; }

        #endregion

        #region Implementation of IContractObjectHolder

        /// <summary>
        /// Nothing to refresh, because every member reads the proxy live.
        /// </summary>
        public void UpdateFromProxy()
        {
            /* intentionally left blank */
        }

        #endregion
    }
}
