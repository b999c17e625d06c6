/*
 * Exposes the maximum frame rate of a capture-parameter proxy, translating between the interface
 * FrameRate enum and FrameRateProxy through the nested FrameRateMap. Every member gets the
 * frame-rate sub-proxy from ProxyObject and delegates to it, and the class keeps no state of its
 * own. Reads of FrameRateMaximum therefore report the proxy's current value each time. Listing,
 * support checks, reading and writing all use the same map: proxy-to-interface for results and
 * interface-to-proxy for arguments.
 */
using System;
using System.Collections.Generic;
using Brimeto.ContractsProxy.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Video;
using IDisposable = Brimeto.Brasatec.Interfaces.IDisposable;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.CaptureParameter
{
    class CaptureParameterFrameRateMaximum : ICaptureParameterFrameRateMaximum, IProxyObjectHolder<ICaptureParameterProxy>
    {
        public CaptureParameterType Type { get { return CaptureParameterType.FrameRateMaximum; } }

        public CaptureParameterFrameRateMaximum(ICaptureParameterProxy proxy)
        {
            ProxyObject = proxy;
        }

        public IEnumerable<FrameRate> ListSupportedFrameRates()
        {
            // Enumeration is deferred. The proxy is asked for its list only when the caller starts
            // iterating, and each rate is translated back to its interface value as it is yielded.
            foreach (FrameRateProxy frameRate in ICaptureParameterProxy.getCaptureParameterFrameRateMaximum(ProxyObject).listSupportedFrameRates())
            {
                yield return MappingTable<FrameRateMap, FrameRate, FrameRateProxy>.Map.MapValueToKey(frameRate);
            }
        }

        public Boolean IsSupported(FrameRate frameRate)
        {
            // The support check is decided by the proxy after mapping; it is not computed from
            // ListSupportedFrameRates.
            return ICaptureParameterProxy.getCaptureParameterFrameRateMaximum(ProxyObject).isSupported(MappingTable<FrameRateMap, FrameRate, FrameRateProxy>.Map.MapKeyToValue(frameRate)); ;
        }

        public FrameRate FrameRateMaximum
        {
            get
            {
                return MappingTable<FrameRateMap, FrameRate, FrameRateProxy>.Map.MapValueToKey(ICaptureParameterProxy.getCaptureParameterFrameRateMaximum(ProxyObject).getFrameRateMaximum());
            }
            set
            {
                // The mapped value goes straight to the proxy without an IsSupported check here,
                // so whether the rate is accepted is up to the proxy.
                ICaptureParameterProxy.getCaptureParameterFrameRateMaximum(ProxyObject).setFrameRateMaximum(MappingTable<FrameRateMap, FrameRate, FrameRateProxy>.Map.MapKeyToValue(value));
            }
        }

        /// <summary>
        /// Assigned only by the constructor; the private setter has no other caller in this class.
        /// </summary>
        public ICaptureParameterProxy ProxyObject { get; private set; }

        /// <inheritdoc />
        public void UpdateFromProxy()
        {
        }

        /// <summary>
        /// Pairs the eight interface frame rates one-to-one with their proxy counterparts. For
        /// example, FrameRate._15 maps to FrameRateProxy.FR_Fps15 and back again. Only the pairs
        /// added in Fill are known to the map.
        /// </summary>
        private class FrameRateMap : MappingTable<FrameRateMap, Interfaces.Vision.Video.FrameRate, FrameRateProxy>
        {
            protected override void Fill()
            {
                Add(Interfaces.Vision.Video.FrameRate._1, FrameRateProxy.FR_Fps01);
                Add(Interfaces.Vision.Video.FrameRate._3, FrameRateProxy.FR_Fps03);
                Add(Interfaces.Vision.Video.FrameRate._5, FrameRateProxy.FR_Fps05);
                Add(Interfaces.Vision.Video.FrameRate._10, FrameRateProxy.FR_Fps10);
                Add(Interfaces.Vision.Video.FrameRate._15, FrameRateProxy.FR_Fps15);
                Add(Interfaces.Vision.Video.FrameRate._20, FrameRateProxy.FR_Fps20);
                Add(Interfaces.Vision.Video.FrameRate._25, FrameRateProxy.FR_Fps25);
                Add(Interfaces.Vision.Video.FrameRate._30, FrameRateProxy.FR_Fps30);
            }
        }
    }
}
