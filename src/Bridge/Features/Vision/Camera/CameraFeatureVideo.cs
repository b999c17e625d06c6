/*
 * Exposes a camera's video streaming through the public video interface, forwarding start, stop
 * and change requests to an ICameraFeatureVideoProxy after mapping capture parameters with
 * Camera.CaptureParametersMap. Two listener containers tie the VideoUpdate and
 * VideoStreamingStateChanged events to the proxy's add and remove methods. Video frames take their
 * own route: StreamingUpdateListener wraps each frame in an ImageCapture and puts it on a small
 * ProcessingQueue. That queue's worker calls the handler directly and catches and reports handler
 * exceptions.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Error;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Features;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Video;
using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision.Camera
{
    internal class CameraFeatureVideo : CameraFeature, Interfaces.Vision.Camera.ICameraFeatureVideo
    {
        private readonly ListenerBridgeContainer<Interfaces.Vision.Video.VideoStreamingUpdateEventArgs, StreamingUpdateListener> _streamingUpdateListenerProxies;
        private readonly ListenerBridgeContainer<Interfaces.StreamingStateChangedEventArgs, StreamingStateListener> _streamingStateListenerProxies;
        private ICameraFeatureVideoProxy _proxy;

        public CameraFeatureVideo(ProxySensor proxySensor, ICameraFeatureVideoProxy proxy) : base (CameraFeatureType.Video, proxy)
        {
            _proxy = proxy;
            // Update and state listeners use separate containers, each bound to its own pair of
            // proxy add and remove methods and sharing the same sensor.
            _streamingUpdateListenerProxies = new ListenerBridgeContainer<Interfaces.Vision.Video.VideoStreamingUpdateEventArgs, StreamingUpdateListener>(proxySensor,
                proxy.addVideoStreamingUpdateListener, proxy.removeVideoStreamingUpdateListener);
            _streamingStateListenerProxies = new ListenerBridgeContainer<StreamingStateChangedEventArgs, StreamingStateListener>(proxySensor,
                proxy.addStreamingStateChangedListener, proxy.removeStreamingStateChangedListener);
        }

        public event EventHandler<Interfaces.Vision.Video.VideoStreamingUpdateEventArgs> VideoUpdate
        {
            add
            {
                _streamingUpdateListenerProxies.Add(value);
            }
            remove
            {
                _streamingUpdateListenerProxies.Remove(value);
            }
        }

        public event EventHandler<StreamingStateChangedEventArgs> VideoStreamingStateChanged
        {
            add
            {
                _streamingStateListenerProxies.Add(value);
            }
            remove
            {
                _streamingStateListenerProxies.Remove(value);
            }
        }

        public StreamingState VideoStreamingState
        {
            // Queried from the proxy on each read and translated with the map nested in
            // StreamingStateListener.
            get { return StreamingStateListener.StreamingStateMap.Map.MapValueToKey(_proxy.getVideoStreamingState()); }
        }

        public void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
        {
            // Null is rejected with ArgumentNullException before any call reaches the proxy; an
            // empty sequence is passed on as is.
            if (captureParameters == null)
            {
                throw new ArgumentNullException(nameof(captureParameters));
            }

            _proxy.startVideo(Camera.CaptureParametersMap(captureParameters));
        }
        public IAsyncResult BeginStartVideo(IEnumerable<IVideoCaptureParameter> videoCaptureParameters, AsyncCallback callback, object state)
        {
            // Wraps StartVideo in a lambda that captures the parameters, so the null check runs
            // inside the asynchronous call rather than in BeginStartVideo itself.
            return AsyncHelper.BeginMethod(
                () => {
                    StartVideo(videoCaptureParameters);
                }
                , callback, state);
        }
        public void EndStartVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public void StopVideo()
        {
            _proxy.stopVideo();
        }

        public IAsyncResult BeginStopVideo(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(StopVideo, callback, state);
        }

        public void EndStopVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
        {
            // Same null rule as StartVideo; changeVideo then receives the mapped parameters.
            if(captureParameters == null)
            {
                throw new ArgumentNullException(nameof(captureParameters));
            }
            _proxy.changeVideo(Camera.CaptureParametersMap(captureParameters));
        }

        public IAsyncResult BeginChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters, AsyncCallback callback, object state)
        {
            // Like BeginStartVideo, the lambda defers the null check of ChangeVideo into the
            // asynchronous call.
            return AsyncHelper.BeginMethod(
                () => {
                    ChangeVideo(captureParameters);
                }, callback, state);
        }

        public void EndChangeVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
    }

    /// <summary>
    /// Bridges proxy video callbacks to the VideoUpdate handler. Unlike the panorama listeners it
    /// does not enqueue event args on EventInvokeQueue; frames pass through a private
    /// ProcessingQueue, and the invoke queue is used only for its Sensor when logging errors.
    /// </summary>
    internal class StreamingUpdateListener : IVideoStreamingUpdateListenerProxy, IListenerBridge<VideoStreamingUpdateEventArgs>
    {
        private ProcessingQueue<Features.Image.ImageCapture> _videoQueue;

        public StreamingUpdateListener()
        {
            _videoQueue = new ProcessingQueue<Features.Image.ImageCapture>();
            _videoQueue.DoWork += VideoQueueOnDoWork;
            // Limits the processing queue to two entries, which bounds how many frames can wait
            // for a slow handler.
            _videoQueue.MaxQueueSize = 2;
        }

        private void VideoQueueOnDoWork(object sender, ProcessingQueueEventArgs<Features.Image.ImageCapture> args)
        {
            try
            {
                // Invokes the assigned handler with this listener as sender; when no handler is
                // set, the null-conditional call discards the frame.
                EventHandler?.Invoke(this, new VideoStreamingUpdateEventArgs(args.Work));
            }
            catch (Exception e)
            {
                // Handler exceptions are caught here instead of leaving VideoQueueOnDoWork; each
                // is written to the sensor's error log and then passed to
                // EventHandlerExceptionNotifier.
                EventInvokeQueue.Sensor.ErrorLog("EventHandler<" + typeof(VideoStreamingUpdateEventArgs).FullName + ">", e, "Triggering Event handler with " + typeof(VideoStreamingUpdateEventArgs).FullName);
                EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, e);
            }
        }

        public IEventInvokeQueue<VideoStreamingUpdateEventArgs> EventInvokeQueue { get; set; }
        public EventHandler<VideoStreamingUpdateEventArgs> EventHandler { get; set; }

        public override void videoStreamingUpdate(VideoStreamingUpdateEventProxy arg0)
        {
            // Calls clone() on the proxy capture before wrapping it, so the queued ImageCapture is
            // built from that result rather than from the object handed to this callback.
            Features.Image.ImageCapture imageCapture = new Features.Image.ImageCapture(arg0.getImageCapture().clone());

            _videoQueue.QueueForWork(imageCapture);
        }
    }
}
