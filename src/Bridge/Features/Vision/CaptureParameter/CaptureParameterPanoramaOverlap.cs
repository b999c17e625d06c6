/*
 * Wraps the panorama overlap capture parameter. Overlap is read and written through the proxy's
 * panorama-overlap view on every access, while the limits are fixed constants set in the
 * constructor and never queried from the proxy.
 */
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.CaptureParameter
{
    //=========================================================================
    //
    // Restrictions:
    //
    //  * Maximum value for overlap is 100%.
    //  * Minimum value for overlap is 0%.
    //
    //=========================================================================
    internal class CaptureParameterPanoramaOverlap : ICaptureParameterPanoramaOverlap, IProxyObjectHolder<ICaptureParameterProxy>
    {
        public CaptureParameterPanoramaOverlap(ICaptureParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
            // These limits stay at 0 and 100 for the object's lifetime, because only the
            // constructor assigns them and their setters are private.
            OverlapMaximum = 100;
            OverlapMinimum = 0;
        }
        public CaptureParameterType Type
        {
            get { return CaptureParameterType.PanoramaOverlap; }
        }
        public int Overlap
        {
            get { return ICaptureParameterProxy.getCaptureParameterPanoramaOverlap(ProxyObject).getOverlap(); }
            // The value is forwarded to the proxy as given, with no local check against
            // OverlapMinimum or OverlapMaximum.
            set { ICaptureParameterProxy.getCaptureParameterPanoramaOverlap(ProxyObject).setOverlap(value); }
        }
        public int OverlapMaximum { get; private set; }
        public int OverlapMinimum { get; private set; }
        public ICaptureParameterProxy ProxyObject { get; private set; }
        public void UpdateFromProxy()
        {
            // no procedure
        }
    }
}
