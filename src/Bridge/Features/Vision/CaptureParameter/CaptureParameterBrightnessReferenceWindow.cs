/*
 * Exposes the window used as the brightness reference as three doubles: centre column, centre row
 * and window size. Each getter and setter passes straight through to the reference-window view of
 * the capture-parameter proxy, fetched anew on every call. No state is held beyond the proxy
 * itself, so reads always return what the proxy currently reports and writes take effect there
 * immediately.
 */
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Features.Common;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.CaptureParameter
{
    class CaptureParameterBrightnessReferenceWindow : ICaptureParameterBrightnessReferenceWindow, IProxyObjectHolder<ICaptureParameterProxy>
    {
        public CaptureParameterBrightnessReferenceWindow(ICaptureParameterProxy proxy)
        {
            ProxyObject = proxy;
        }

        #region ICaptureParameterBrightnessReferenceWindow Implementation

        public CaptureParameterType Type => CaptureParameterType.BrightnessReferenceWindow;

        /// <summary>
        /// Getter and setter both fetch the reference-window view separately. A read right after a
        /// write therefore goes back to the proxy rather than returning the written value from
        /// memory.
        /// </summary>
        public double NormalizedCenterColumn
        {
            get { return ICaptureParameterProxy.getCaptureParameterBrightnessReferenceWindow(ProxyObject).getNormalizedCenterColumn(); }
            set { ICaptureParameterProxy.getCaptureParameterBrightnessReferenceWindow(ProxyObject).setNormalizedCenterColumn(value); }
        }

        public double NormalizedCenterRow
        {
            get { return ICaptureParameterProxy.getCaptureParameterBrightnessReferenceWindow(ProxyObject).getNormalizedCenterRow(); }
            set { ICaptureParameterProxy.getCaptureParameterBrightnessReferenceWindow(ProxyObject).setNormalizedCenterRow(value); }
        }

        /// <summary>
        /// Passed to the proxy unchanged; no range or consistency check against the centre values
        /// is made here.
        /// </summary>
        public double NormalizedWindowSize
        {
            get { return ICaptureParameterProxy.getCaptureParameterBrightnessReferenceWindow(ProxyObject).getNormalizedWindowSize(); }
            set { ICaptureParameterProxy.getCaptureParameterBrightnessReferenceWindow(ProxyObject).setNormalizedWindowSize(value); }
        }

        #endregion

        #region Implementation of IProxyObjectHolder

        public ICaptureParameterProxy ProxyObject { get; }

        #endregion

        #region Implementation of IContractObjectHolder

        /// <summary>
        /// Left empty because no member keeps a copy of proxy data.
        /// </summary>
        public void UpdateFromProxy()
        {
            /* intentionally left blank */
        }

        #endregion
    }
}
