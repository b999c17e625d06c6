/*
 * Wraps the video quality capture parameter as one double property. Reads and writes go straight
 * to the proxy's video-quality view, which is fetched on each access, with no enum mapping and no
 * range handling here.
 */
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.CaptureParameter
{
    //-------------------------------------------------------------------------
    internal class CaptureParameterVideoQuality : ICaptureParameterVideoQuality, IProxyObjectHolder<ICaptureParameterProxy>
    {
        public CaptureParameterVideoQuality(ICaptureParameterProxy proxy)
        {
            // Only the proxy is held, so there is no local state for UpdateFromProxy to refresh.
            ProxyObject = proxy;
        }
        //---------------------------------------------------------------------
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.VideoQuality; }
        }
        //---------------------------------------------------------------------
        public double Quality
        {
            // The double travels unchanged in both directions; any range or rounding rules belong
            // to the proxy.
            get { return ICaptureParameterProxy.getCaptureParameterVideoQuality(ProxyObject).getVideoQuality(); }
            set { ICaptureParameterProxy.getCaptureParameterVideoQuality(ProxyObject).setVideoQuality(value); }
        }
        //---------------------------------------------------------------------
        public ICaptureParameterProxy ProxyObject { get; private set; }
        //---------------------------------------------------------------------
        public void UpdateFromProxy()
        {
            // nothing
        }
    }
}
