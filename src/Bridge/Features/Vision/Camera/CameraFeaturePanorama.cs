/*
 * Exposes a camera's panoramic capture through the public panorama interface by forwarding each
 * call to an ICameraFeaturePanoramaProxy and translating values in both directions. Start, stop
 * and estimate calls first require the sensor to be connected. They then convert the public
 * capture parameters with Camera.CaptureParametersMap before calling the proxy. Event
 * subscriptions go into three listener containers, each built with the matching add and remove
 * methods of the proxy, and the nested listener classes turn proxy callbacks into public event
 * arguments placed on their event invoke queue. State and estimate values come back through
 * PanoramaStateMap and MapPanoramaEstimate.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Panorama;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Utilities.Time;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Camera
{
    internal class CameraFeaturePanorama : CameraFeature, ICameraFeaturePanorama
    {
        private ICameraFeaturePanoramaProxy _proxyObject;
        /// <summary>
        /// Sensor whose ConnectionState gates StartPanorama, StopPanorama and EstimatePanorama; it
        /// is also handed to each listener container.
        /// </summary>
        private ProxySensor _proxySensor;
        private ListenerBridgeContainer<PanoramaStateChangedEventArgs, PanoramaStateChangeListenerProxy> _panoramaStateListeners;
        private ListenerBridgeContainer<PanoramaUpdateEventArgs, PanoramaUpdateListenerProxy> _panoramaUpdateListeners;
        private ListenerBridgeContainer<PanoramaStatusUpdateEventArgs, PanoramaStatusListenerProxy> _panoramaStatusListeners;
        private IEnumerable<IPanoramicCaptureParameter> _captureParameters;

        public CameraFeaturePanorama(ProxySensor proxySensor, ICameraFeaturePanoramaProxy proxyObject) : base(CameraFeatureType.Panoramic, proxyObject)
        {
            _proxyObject = proxyObject;
            _proxySensor = proxySensor;
            // Each container receives the sensor and the proxy's add/remove pair for one listener
            // kind; the state, image and status containers line up one to one with the three
            // events below.
            _panoramaStateListeners = new ListenerBridgeContainer<PanoramaStateChangedEventArgs, PanoramaStateChangeListenerProxy>(proxySensor, _proxyObject.addPanoramaStateListener, _proxyObject.removePanoramaStateListener);
            _panoramaUpdateListeners = new ListenerBridgeContainer<PanoramaUpdateEventArgs, PanoramaUpdateListenerProxy>(proxySensor, _proxyObject.addPanoramaImageListener, _proxyObject.removePanoramaImageListener);
            _panoramaStatusListeners = new ListenerBridgeContainer<PanoramaStatusUpdateEventArgs, PanoramaStatusListenerProxy>(proxySensor, _proxyObject.addPanoramaStatusListener, _proxyObject.removePanoramaStatusListener);
        }

        public event EventHandler<PanoramaStateChangedEventArgs> PanoramaStateChanged
        {
            // Subscriptions are handed to the container built with addPanoramaStateListener and
            // removePanoramaStateListener, so handler bookkeeping is kept there rather than in a
            // delegate field of this class.
            add { _panoramaStateListeners.Add(value); }
            remove { _panoramaStateListeners.Remove(value); }
        }

        public event EventHandler<PanoramaUpdateEventArgs> PanoramaImage
        {
            // Image updates reach subscribers through PanoramaUpdateListenerProxy, whose callback
            // feeds the queue of this container's bridge.
            add { _panoramaUpdateListeners.Add(value); }
            remove { _panoramaUpdateListeners.Remove(value); }
        }

        public event EventHandler<PanoramaStatusUpdateEventArgs> PanoramaStatusUpdate
        {
            add { _panoramaStatusListeners.Add(value); }
            remove { _panoramaStatusListeners.Remove(value); }
        }

        public PanoramaState State
        {
            get
            {
                // Reads the state from the proxy on every access, with no caching, and converts it
                // with the reverse lookup of PanoramaStateMap, so Panorama_Running becomes
                // PanoramaState.Running.
                return PanoramaStateMap.Map.MapValueToKey(_proxyObject.getPanoramaState());
            }
        }

        public void StartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters)
        {
            // Throws NotConnectedException before touching the proxy whenever the sensor is in any
            // state other than Connected.
            if (_proxySensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            _captureParameters = captureParameters;

            // The public parameter objects are converted to their proxy form by
            // Camera.CaptureParametersMap before the proxy is asked to start.
            _proxyObject.startPanorama(Camera.CaptureParametersMap(captureParameters));
        }


        public IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, AsyncCallback callback, object state)
        {
            // Runs StartPanorama through AsyncHelper with the parameters as its single argument;
            // the returned result is meant for EndStartPanorama.
            return AsyncHelper.BeginMethod<IEnumerable<IPanoramicCaptureParameter>>(StartPanorama, captureParameters, callback, state);
        }

        public IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, AsyncCallback callback)
        {
            // Convenience overload that passes a null state object.
            return BeginStartPanorama(captureParameters, callback, null);
        }

        public void EndStartPanorama(IAsyncResult asyncResult)
        {
            // Completes a call begun by either BeginStartPanorama overload.
            AsyncHelper.EndMethod(asyncResult);
        }


        public void StopPanorama()
        {
            // Same connection check as StartPanorama; stopping needs no parameters.
            if (_proxySensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            _proxyObject.stopPanorama();
        }

        public IAsyncResult BeginStopPanorama(AsyncCallback callback, object state)
        {
            // StopPanorama takes no arguments, so it is handed to AsyncHelper without a parameter,
            // unlike BeginStartPanorama.
            return AsyncHelper.BeginMethod(StopPanorama, callback, state);
        }

        public IAsyncResult BeginStopPanorama(AsyncCallback callback)
        {
            return BeginStopPanorama(callback, null);
        }

        public void EndStopPanorama(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public IPanoramaEstimate EstimatePanorama(IEnumerable<Brimeto.Brasatec.Interfaces.Vision.CaptureParameter.IPanoramicCaptureParameter> captureParameters)
        {
            if (_proxySensor.ConnectionState != Connection.ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            // Checks the connection, maps the parameters exactly as StartPanorama does, then
            // converts the proxy's estimate into the public IPanoramaEstimate.
            return MapPanoramaEstimate(_proxyObject.estimatePanorama(Camera.CaptureParametersMap(captureParameters)));
        }

        /// <summary>
        /// Static so the nested PanoramaStatusListenerProxy can reuse it for status updates. Copies
        /// the completed and total image counts and turns the three time values, read as seconds,
        /// into TimeSpans: an elapsed value of 90 and a remaining value of 30 become 00:01:30 and
        /// 00:00:30.
        /// </summary>
        private static IPanoramaEstimate MapPanoramaEstimate(IPanoramaEstimateProxy panoramaEstimateProxy)
        {
            TimeEstimateProxy proxyTimeEstimate = panoramaEstimateProxy.getTimeEstimate();
            return new PanoramaEstimate(panoramaEstimateProxy.getImagesCompleted(), panoramaEstimateProxy.getImagesTotal(), new Interfaces.Utilities.Time.TimeEstimate(TimeSpan.FromSeconds(proxyTimeEstimate.getTimeElapsed()), TimeSpan.FromSeconds(proxyTimeEstimate.getTimeRemaining()), TimeSpan.FromSeconds(proxyTimeEstimate.getPredictedDuration())));
        }

        /// <summary>
        /// Two-way table between the public PanoramaState and the proxy enum, pairing the two
        /// states one to one; the getter and the state listener both use its reverse lookup.
        /// </summary>
        private class PanoramaStateMap : MappingTable<PanoramaStateMap, PanoramaState, PanoramaStateProxy>
        {
            protected override void Fill()
            {
                Add(PanoramaState.NotRunning, PanoramaStateProxy.Panorama_NotRunning);
                Add(PanoramaState.Running, PanoramaStateProxy.Panorama_Running);
            }
        }

        private class PanoramaStateChangeListenerProxy : IPanoramaStateListenerProxy, IListenerBridge<PanoramaStateChangedEventArgs>
        {
            public IEventInvokeQueue<PanoramaStateChangedEventArgs> EventInvokeQueue { get; set; }
            public EventHandler<PanoramaStateChangedEventArgs> EventHandler { get; set; }

            public override void onPanoramaStateChange(PanoramaStateUpdateEventProxy panoramaStateUpdate)
            {
                // Converts the proxy state through PanoramaStateMap and enqueues new event args;
                // when no EventInvokeQueue has been assigned the null-conditional call drops the
                // update.
                EventInvokeQueue?.Enqueue(new PanoramaStateChangedEventArgs(
                    PanoramaStateMap.Map.MapValueToKey(panoramaStateUpdate.getState()) 
                    ));
            }

        }

        private class PanoramaUpdateListenerProxy : IPanoramaImageListenerProxy, IListenerBridge<PanoramaUpdateEventArgs>
        {
            public IEventInvokeQueue<PanoramaUpdateEventArgs> EventInvokeQueue { get; set; }
            public EventHandler<PanoramaUpdateEventArgs> EventHandler { get; set; }
            public override void onPanoramaUpdate(PanoramaUpdateEventProxy panoramaUpdate)
            {
                // Wraps the proxy capture via CameraFeatureImage.ImageCaptureMap and carries the
                // proxy's image index along with it.
                EventInvokeQueue?.Enqueue(new PanoramaUpdateEventArgs(CameraFeatureImage.ImageCaptureMap(panoramaUpdate.getCapture()), panoramaUpdate.getImageIndex()));
            }
        }

        private class PanoramaStatusListenerProxy : IPanoramaStatusListenerProxy, IListenerBridge<PanoramaStatusUpdateEventArgs>
        {
            public IEventInvokeQueue<PanoramaStatusUpdateEventArgs> EventInvokeQueue { get; set; }
            public EventHandler<PanoramaStatusUpdateEventArgs> EventHandler { get; set; }

            public override void onPanoramaStatusChange(PanoramaStatusUpdateEventProxy panoramaStatusUpdate)
            {
                // Status updates carry an estimate, so MapPanoramaEstimate gives them the same
                // counts and seconds-to-TimeSpan conversion as EstimatePanorama.
                EventInvokeQueue?.Enqueue(new PanoramaStatusUpdateEventArgs(
                    MapPanoramaEstimate(panoramaStatusUpdate.getEstimate())
                    ));
            }

        }
    }
}
