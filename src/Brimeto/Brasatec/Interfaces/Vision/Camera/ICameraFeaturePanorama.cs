using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
    /// <summary>
    /// Panorama capture of a camera; the images arrive through <see cref="PanoramaImage"/>.
    /// </summary>
    public interface ICameraFeaturePanorama : ICameraFeature
    {
        /// <summary>
        /// Occurs when a panorama starts or ends.
        /// </summary>
        event EventHandler<PanoramaStateChangedEventArgs> PanoramaStateChanged;

        /// <summary>
        /// Occurs for every image of the panorama.
        /// </summary>
        event EventHandler<PanoramaUpdateEventArgs> PanoramaImage;

        /// <summary>
        /// Occurs when the progress of the panorama changes.
        /// </summary>
        event EventHandler<PanoramaStatusUpdateEventArgs> PanoramaStatusUpdate;

        /// <summary>
        /// Whether a panorama is running.
        /// </summary>
        PanoramaState State { get; }

        /// <summary>
        /// Starts a panorama with the given parameters.
        /// </summary>
        void StartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);

        IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, AsyncCallback callback, object state);

        IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, AsyncCallback callback);

        void EndStartPanorama(IAsyncResult asyncResult);

        /// <summary>
        /// Stops the running panorama.
        /// </summary>
        void StopPanorama();

        IAsyncResult BeginStopPanorama(AsyncCallback callback, object state);

        IAsyncResult BeginStopPanorama(AsyncCallback callback);

        void EndStopPanorama(IAsyncResult asyncResult);

        /// <summary>
        /// Estimates how many images and how much time a panorama with the given parameters takes.
        /// </summary>
        IPanoramaEstimate EstimatePanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);
    }
}
