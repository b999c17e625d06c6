/*
 * Wraps the sharpness capture parameter. The maximum value and the current modifier are read, and
 * the modifier written, through the proxy's sharpness view, which is fetched again on every
 * access, so nothing is cached.
 */
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.CaptureParameter
{
    internal class CaptureParameterSharpness : ICaptureParameterSharpness, IProxyObjectHolder<ICaptureParameterProxy>
    {
        public CaptureParameterSharpness(ICaptureParameterProxy proxy)
        {
            ProxyObject = proxy;
        }
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.Sharpness; }
        }

        /// <summary>
        /// Read from the proxy each time instead of being stored, so it reports whatever limit the
        /// proxy gives at that moment.
        /// </summary>
        public int MaxSharpnessValue
        {
            get { return ICaptureParameterProxy.getCaptureParameterSharpness(ProxyObject).getMaxSharpnessValue(); }
        }

        public int SharpnessModifier
        {
            get { return ICaptureParameterProxy.getCaptureParameterSharpness(ProxyObject).getSharpnessModifier(); }
            // The modifier goes to the proxy unchanged; it is not compared with MaxSharpnessValue
            // here.
            set { ICaptureParameterProxy.getCaptureParameterSharpness(ProxyObject).setSharpnessModifier(value); }
        }
        public ICaptureParameterProxy ProxyObject { get; private set; }
        public void UpdateFromProxy()
        {
            // no method here
        }
    }
}
