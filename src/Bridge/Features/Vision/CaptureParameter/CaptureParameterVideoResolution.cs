/*
 * Exposes the video resolution capture parameter over a capture-parameter proxy. Each member
 * fetches the proxy's video-resolution view again and forwards the call, so results always come
 * from the proxy and are never cached. The nested VideoResolutionMap pairs each interface
 * Resolution with a proxy ResolutionProxy. Values are converted interface to proxy before
 * IsSupported and the setter, and proxy to interface for the getter and the supported list. The
 * interface enum is the general image Resolution type, not one specific to video.
 */
using System.Collections.Generic;
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.CaptureParameter
{
    //-------------------------------------------------------------------------
    internal class CaptureParameterVideoResolution : ICaptureParameterVideoResolution, IProxyObjectHolder<ICaptureParameterProxy>
    {
        public CaptureParameterVideoResolution(ICaptureParameterProxy proxy)
        {
            // Held as given and reused by every member, because this object keeps no parameter
            // state of its own.
            ProxyObject = proxy;
        }
        //---------------------------------------------------------------------
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.VideoResolution; }
        }
        //---------------------------------------------------------------------
        public IEnumerable<Resolution> ListSupportedResolutions()
        {
            // Iterator body: listSupportedResolutions runs only once enumeration starts, and runs
            // again on each new enumeration, so a caller that needs one stable snapshot should
            // materialize the sequence.
            foreach (ResolutionProxy proxy in
                ICaptureParameterProxy.getCaptureParameterVideoResolution(ProxyObject).listSupportedResolutions())
            {
                // Each proxy value is translated separately, so the caller receives interface
                // values in the order the proxy listed them.
                yield return VideoResolutionMap.Map.MapValueToKey(proxy);
            }
        }
        //---------------------------------------------------------------------
        public bool IsSupported(Resolution videoResolution)
        {
            // The interface resolution is mapped to its proxy form before the query, so support is
            // judged on the proxy's own enum.
            return ICaptureParameterProxy.getCaptureParameterVideoResolution(ProxyObject).isSupported(
                VideoResolutionMap.Map.MapKeyToValue(videoResolution));
        }
        //---------------------------------------------------------------------
        public Resolution Resolution
        {
            get
            {
                return VideoResolutionMap.Map.MapValueToKey(
                    ICaptureParameterProxy.getCaptureParameterVideoResolution(ProxyObject).getResolution());
            }
            set
            {
                // The setter converts in the opposite direction from the getter, and the proxy
                // receives only the mapped value.
                ICaptureParameterProxy.getCaptureParameterVideoResolution(ProxyObject).setResolution(
                    VideoResolutionMap.Map.MapKeyToValue(value));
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
        private class VideoResolutionMap : MappingTable<VideoResolutionMap, Resolution, ResolutionProxy>
        {
            /// <summary>
            /// Sixteen Add calls make the full shared vocabulary. The proxy names differ in form
            /// from the interface names, so these pairs, not any naming rule, decide which proxy
            /// value each interface value becomes.
            /// </summary>
            protected override void Fill()
            {
                Add(Resolution.FiveMP2592x1944, ResolutionProxy.R_FiveMP);
                Add(Resolution.QQVGA160x120, ResolutionProxy.R_QQVGA160x120);
                Add(Resolution.QVGA320x240, ResolutionProxy.R_QVGA320x240);
                Add(Resolution.QXGA2048x1536, ResolutionProxy.R_QXGA);
                Add(Resolution.VGA640x480, ResolutionProxy.R_VGA);
                Add(Resolution.WVGA16TH184x120, ResolutionProxy.R_WVGA16TH184x120);
                Add(Resolution.WVGA4TH376x240, ResolutionProxy.R_WVGA4TH376x240);
                Add(Resolution.WVGA752x480, ResolutionProxy.R_WVGA752x480);
                Add(Resolution.XGA1024x768, ResolutionProxy.R_XGA);
                Add(Resolution.XGA16TH256x192, ResolutionProxy.R_XGA16TH);
                Add(Resolution.XGA4TH512x384, ResolutionProxy.R_XGA4TH);
                Add(Resolution.FULLHD1920x1080, ResolutionProxy.R_FULLHD_1920_1080);
                Add(Resolution.HD960x540, ResolutionProxy.R_HD_960_540);
                // HD960x540 and HDAOI960x540 are separate entries with separate proxy values, so
                // translation keeps the two apart even though their names give the same size.
                Add(Resolution.HDAOI960x540, ResolutionProxy.R_HD_AOI_960_540);
                Add(Resolution.HD1280x720, ResolutionProxy.R_HD_1280_720);
                Add(Resolution.HD960x720, ResolutionProxy.R_HD_960_720);
            }
        }
    }
}
