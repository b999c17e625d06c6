/*
 * Exposes the panorama exposure mode of a capture parameter by forwarding every call to the proxy
 * object passed to the constructor. Each member fetches the proxy's panorama-exposure-mode view
 * again through the static ICaptureParameterProxy accessor, so nothing is cached here and each
 * read shows the proxy's state at that moment. Enum values cross the boundary through the nested
 * PanoramaExposureModeMap: interface values become proxy values on the way in, and proxy values
 * become interface values on the way out.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.CaptureParameter
{
    //-------------------------------------------------------------------------
    internal class CaptureParameterPanoramaExposureMode : ICaptureParameterPanoramaExposureMode, IProxyObjectHolder<ICaptureParameterProxy>
    {
        /// <summary>
        /// Every member below passes this stored proxy to the accessor, so it has to be supplied
        /// here before anything else is used.
        /// </summary>
        public CaptureParameterPanoramaExposureMode(ICaptureParameterProxy proxy)
        {
            ProxyObject = proxy;
        }
        //---------------------------------------------------------------------
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.PanoramaExposureMode; }
        }
        //---------------------------------------------------------------------
        public IEnumerable<PanoramaExposureMode> ListSupportedExposureModes()
        {
            // Because this is an iterator, the proxy list is requested only when enumeration
            // starts and again on each new enumeration. Each proxy value is translated back to the
            // interface enum as it is yielded.
            foreach (PanoramaExposureModeProxy proxy in
                ICaptureParameterProxy.getCaptureParameterPanoramaExposureMode(ProxyObject).listSupportedExposureModes())
            {
                yield return PanoramaExposureModeMap.Map.MapValueToKey(proxy);
            }
        }
        //---------------------------------------------------------------------
        public bool IsSupported(PanoramaExposureMode panoramaExposureMode)
        {
            // The interface value is turned into its proxy counterpart before the query, and the
            // proxy alone decides whether it is supported.
            return ICaptureParameterProxy.getCaptureParameterPanoramaExposureMode(ProxyObject).isSupported(
                PanoramaExposureModeMap.Map.MapKeyToValue(panoramaExposureMode));
        }
        //---------------------------------------------------------------------
        public PanoramaExposureMode ExposureMode
        {
            get
            {
                return PanoramaExposureModeMap.Map.MapValueToKey(
                    ICaptureParameterProxy.getCaptureParameterPanoramaExposureMode(ProxyObject).getExposureMode());
            }
            set
            {
                // The conversion runs opposite to the getter's: interface value to proxy value,
                // which is then written to the proxy.
                ICaptureParameterProxy.getCaptureParameterPanoramaExposureMode(ProxyObject).setExposureMode(
                    PanoramaExposureModeMap.Map.MapKeyToValue(value));
            }
        }
        //---------------------------------------------------------------------
        public ICaptureParameterProxy ProxyObject { get; private set; }
        //---------------------------------------------------------------------
        public void UpdateFromProxy()
        {
            // nothing
        }
        //---------------------------------------------------------------------
        private class PanoramaExposureModeMap : MappingTable<PanoramaExposureModeMap, PanoramaExposureMode, PanoramaExposureModeProxy>
        {
            /// <summary>
            /// Each Add pairs one interface mode with one proxy mode, and both lookup directions
            /// use these pairs, so a new mode on either side needs an entry here.
            /// </summary>
            protected override void Fill()
            {
                Add(PanoramaExposureMode.Auto, PanoramaExposureModeProxy.PanoramaExposure_Auto);
                Add(PanoramaExposureMode.Fixed, PanoramaExposureModeProxy.PanoramaExposure_Fixed);
            }
        }
    }
}
