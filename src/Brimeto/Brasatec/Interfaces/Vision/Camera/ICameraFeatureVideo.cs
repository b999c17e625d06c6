using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Video;

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
    /// <summary>
    /// Video streaming of a camera; frames arrive through <see cref="VideoUpdate"/>.
    /// </summary>
    public interface ICameraFeatureVideo : ICameraFeature
    {
        /// <summary>
        /// Occurs for every video frame.
        /// </summary>
        event EventHandler<VideoStreamingUpdateEventArgs> VideoUpdate;

        /// <summary>
        /// Occurs when the video starts or stops.
        /// </summary>
        event EventHandler<StreamingStateChangedEventArgs> VideoStreamingStateChanged;

        /// <summary>
        /// Whether the video is running.
        /// </summary>
        StreamingState VideoStreamingState { get; }

        /// <summary>
        /// Starts the video with the given parameters.
        /// </summary>
        void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters);

        IAsyncResult BeginStartVideo(IEnumerable<IVideoCaptureParameter> videoCaptureParameters, AsyncCallback callback, object state);

        void EndStartVideo(IAsyncResult asyncResult);

        /// <summary>
        /// Stops the video.
        /// </summary>
        void StopVideo();

        IAsyncResult BeginStopVideo(AsyncCallback callback, object state);

        void EndStopVideo(IAsyncResult asyncResult);

        /// <summary>
        /// Changes the parameters of the running video.
        /// </summary>
        void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters);

        IAsyncResult BeginChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters, AsyncCallback callback, object state);

        void EndChangeVideo(IAsyncResult asyncResult);
    }
}
