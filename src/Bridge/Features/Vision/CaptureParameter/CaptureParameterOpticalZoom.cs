/*
 * Forwards optical zoom queries and settings (step count, current step, and the magnification for
 * a given step) to the zoom sub-proxy, which is fetched from ProxyObject on each call. The class
 * keeps no state and does no range checking, so a value such as a zoom step beyond NumberOfSteps
 * reaches the proxy unchanged.
 */
using System;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.CaptureParameter
{
    class CaptureParameterOpticalZoom : Interfaces.Vision.CaptureParameter.ICaptureParameterOpticalZoom, IProxyObjectHolder<ICaptureParameterProxy>
    {

        /// <inheritdoc />
        public Interfaces.Vision.CaptureParameter.CaptureParameterType Type { get { return Interfaces.Vision.CaptureParameter.CaptureParameterType.OpticalZoom; } }

        /// <inheritdoc />
        public int NumberOfSteps
        {
            get
            {
                // Read from the proxy on each access; never cached.
                return ICaptureParameterProxy.getCaptureParameterOpticalZoom(ProxyObject).getNumberOfSteps();
            }
        }

        /// <inheritdoc />
        public int ZoomStep
        {
            get
            {
                return ICaptureParameterProxy.getCaptureParameterOpticalZoom(ProxyObject).getZoomStep();
            }
            set
            {
                ICaptureParameterProxy.getCaptureParameterOpticalZoom(ProxyObject).setZoomStep(value);
            }
        }

        /// <inheritdoc />
        public Double GetMagnification(Int32 zoomStep)
        {
            return ICaptureParameterProxy.getCaptureParameterOpticalZoom(ProxyObject).getMagnification(zoomStep);
        }

        public CaptureParameterOpticalZoom(ICaptureParameterProxy proxy)
        {
            ProxyObject = proxy;
        }

        /// <summary>
        /// Assigned only by the constructor; the private setter has no other caller in this class.
        /// </summary>
        public ICaptureParameterProxy ProxyObject { get; private set; }

        /// <inheritdoc />
        public void UpdateFromProxy()
        {
        }
    }
}
