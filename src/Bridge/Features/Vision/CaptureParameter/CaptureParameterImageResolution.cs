/*
 * Exposes the image resolution of a capture-parameter proxy, translating between the interface
 * Resolution enum and ResolutionProxy through the nested ImageResolutionMap. Each member gets the
 * resolution sub-proxy from ProxyObject and delegates to it. No value is cached, so the Resolution
 * getter reports the proxy's current resolution on every read. Listing, support checks and the
 * Resolution property all rely on the same eleven pairs in the map.
 */
using System;
using System.Collections.Generic;
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.CaptureParameter
{
    class CaptureParameterImageResolution : ICaptureParameterImageResolution, IProxyObjectHolder<ICaptureParameterProxy>
    {
        public CaptureParameterType Type { get { return CaptureParameterType.ImageResolution; } }

        public CaptureParameterImageResolution(ICaptureParameterProxy proxy)
        {
            ProxyObject = proxy;
        }

        /// <inheritdoc/>
        public IEnumerable<Resolution> ListSupportedResolutions()
        {
            // This is a lazy iterator: the proxy is queried only once enumeration starts, and each
            // result is mapped back to its interface value as it is yielded.
            foreach (ResolutionProxy res in ICaptureParameterProxy.getCaptureParameterImageResolution(ProxyObject).listSupportedResolutions())
            {
                yield return MappingTable<ImageResolutionMap, Resolution, ResolutionProxy>.Map.MapValueToKey(res);
            }
        }

        /// <inheritdoc/>
        public Boolean IsSupported(Resolution imageResolution)
        {
            // The check is delegated to the proxy after mapping rather than searched for in
            // ListSupportedResolutions.
            return ICaptureParameterProxy.getCaptureParameterImageResolution(ProxyObject).isSupported(MappingTable<ImageResolutionMap, Resolution, ResolutionProxy>.Map.MapKeyToValue(imageResolution));
        }

        /// <inheritdoc/>
        public Resolution Resolution
        {
            get
            {
                return MappingTable<ImageResolutionMap, Resolution, ResolutionProxy>.Map.MapValueToKey(ICaptureParameterProxy.getCaptureParameterImageResolution(ProxyObject).getResolution());
            }
            set
            {
                // The mapped value is passed on without first checking IsSupported, so whether it
                // is accepted is up to the proxy.
                ICaptureParameterProxy.getCaptureParameterImageResolution(ProxyObject).setResolution(MappingTable<ImageResolutionMap, Resolution, ResolutionProxy>.Map.MapKeyToValue(value));
            }
        }

        public ICaptureParameterProxy ProxyObject { get; }

        /// <inheritdoc />
        public void UpdateFromProxy()
        {
        }

        /// <summary>
        /// Pairs each interface resolution with its proxy value. Several proxy names omit the pixel
        /// size: for example, Resolution.XGA1024x768 pairs with ResolutionProxy.R_XGA, and
        /// Resolution.FiveMP2592x1944 pairs with ResolutionProxy.R_FiveMP. Only the eleven
        /// resolutions added here are known to the map.
        /// </summary>
        private class ImageResolutionMap : MappingTable<ImageResolutionMap, Resolution, ResolutionProxy>
        {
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
            }
        }
    }
}
