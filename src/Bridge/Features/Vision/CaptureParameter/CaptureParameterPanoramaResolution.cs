/*
 * Exposes the panorama resolution capture parameter as a thin layer over a capture-parameter
 * proxy. Every member fetches the proxy's panorama-resolution view again through the static
 * accessor and forwards the call, so values are always live and UpdateFromProxy has nothing to
 * refresh. The nested PanoramaResolutionMap converts between the interface enum and the proxy
 * enum: interface to proxy for IsSupported and the setter, and proxy to interface for the getter
 * and the supported list.
 */
using System.Collections.Generic;
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.CaptureParameter
{
    //-------------------------------------------------------------------------
    internal class CaptureParameterPanoramaResolution : ICaptureParameterPanoramaResolution, IProxyObjectHolder<ICaptureParameterProxy>
    {
        /// <summary>
        /// The proxy is kept as given and is dereferenced anew by each member, because no part of
        /// its state is copied into this object.
        /// </summary>
        public CaptureParameterPanoramaResolution(ICaptureParameterProxy proxy)
        {
            ProxyObject = proxy;
        }
        //---------------------------------------------------------------------
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.PanoramaResolution; }
        }
        //---------------------------------------------------------------------
        public IEnumerable<PanoramaResolution> ListSupportedResolutions()
        {
            // Lazy iterator: the proxy is queried only when enumeration begins, and it is queried
            // again if the sequence is enumerated a second time.
            foreach (PanoramaResolutionProxy proxy in
                ICaptureParameterProxy.getCaptureParameterPanoramaResolution(ProxyObject).listSupportedResolutions())
            {
                yield return PanoramaResolutionMap.Map.MapValueToKey(proxy);
            }
        }
        //---------------------------------------------------------------------
        public bool IsSupported(PanoramaResolution panoramaResolution)
        {
            // Translation happens first, so the proxy is asked about its own enum value, never
            // about the interface one.
            return ICaptureParameterProxy.getCaptureParameterPanoramaResolution(ProxyObject).isSupported(
                PanoramaResolutionMap.Map.MapKeyToValue(panoramaResolution));
        }
        //---------------------------------------------------------------------
        public PanoramaResolution Resolution
        {
            get
            {
                return PanoramaResolutionMap.Map.MapValueToKey(
                    ICaptureParameterProxy.getCaptureParameterPanoramaResolution(ProxyObject).getResolution());
            }
            set
            {
                // The value is mapped to its proxy form before it is written, just as the getter
                // maps the proxy's answer back.
                ICaptureParameterProxy.getCaptureParameterPanoramaResolution(ProxyObject).setResolution(
                    PanoramaResolutionMap.Map.MapKeyToValue(value));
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
        private class PanoramaResolutionMap : MappingTable<PanoramaResolutionMap, PanoramaResolution, PanoramaResolutionProxy>
        {
            /// <summary>
            /// The three pairs are the whole vocabulary shared by the two enums. Lookups go by
            /// pair, so the order of the Add calls has no effect on them.
            /// </summary>
            protected override void Fill()
            {
                Add(PanoramaResolution.Coarse, PanoramaResolutionProxy.PanoramaResolution_Coarse);
                Add(PanoramaResolution.Fine, PanoramaResolutionProxy.PanoramaResolution_Fine);
                Add(PanoramaResolution.Medium, PanoramaResolutionProxy.PanoramaResolution_Medium);
            }
        }
    }
}
