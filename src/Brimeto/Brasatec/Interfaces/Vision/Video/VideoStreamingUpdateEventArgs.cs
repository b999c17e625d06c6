using System;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.Video
{
    /// <summary>
    /// Carries one frame of a running video.
    /// </summary>
    public class VideoStreamingUpdateEventArgs : EventArgs
    {
        public VideoStreamingUpdateEventArgs(IImageCapture imageCapture)
        {
            ImageCapture = imageCapture;
        }

        /// <summary>
        /// The frame, as a captured image.
        /// </summary>
        public IImageCapture ImageCapture { get; }
    }
}
