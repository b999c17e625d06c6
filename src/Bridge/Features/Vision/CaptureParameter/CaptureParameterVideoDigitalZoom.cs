/*
 * Wraps the video digital zoom capture parameter and forwards the step count, the current step and
 * per-step magnification queries to the proxy's digital-zoom view. Steps are plain integers.
 * GetMagnification takes its step as an argument, so a caller can look up the factor for any step
 * without moving the current zoom.
 */
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.CaptureParameter
{
    //-------------------------------------------------------------------------
    internal class CaptureParameterVideoDigitalZoom : ICaptureParameterVideoDigitalZoom, IProxyObjectHolder<ICaptureParameterProxy>
    {
        public CaptureParameterVideoDigitalZoom(ICaptureParameterProxy proxy)
        {
            ProxyObject = proxy;
        }
        //---------------------------------------------------------------------
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.VideoDigitalZoom; }
        }
        //---------------------------------------------------------------------
        public int NumberOfSteps
        {
            // Fetched live from the proxy, with no local copy, so a change on the proxy side shows
            // up on the next read.
            get { return ICaptureParameterProxy.getCaptureParameterVideoDigitalZoom(ProxyObject).getNumberOfSteps(); }
        }
        //---------------------------------------------------------------------
        public int ZoomStep
        {
            get { return ICaptureParameterProxy.getCaptureParameterVideoDigitalZoom(ProxyObject).getZoomStep(); }
            // The step is passed through unchanged; no check against NumberOfSteps happens in this
            // layer.
            set { ICaptureParameterProxy.getCaptureParameterVideoDigitalZoom(ProxyObject).setZoomStep(value); }
        }
        //---------------------------------------------------------------------
        public double GetMagnification(int zoomStep)
        {
            // Only a query for the given step: ZoomStep is neither read nor changed, and the step
            // is forwarded without a range check.
            return ICaptureParameterProxy.getCaptureParameterVideoDigitalZoom(ProxyObject).getMagnification(zoomStep);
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
