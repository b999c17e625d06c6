using System;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
    /// <summary>
    /// Carries one image of a running panorama.
    /// </summary>
    public class PanoramaUpdateEventArgs : EventArgs
    {
        public PanoramaUpdateEventArgs(ICapture capture, int imageIndex)
        {
            Capture = capture;
            ImageIndex = imageIndex;
        }

        /// <summary>
        /// The captured image.
        /// </summary>
        public ICapture Capture { get; }

        /// <summary>
        /// The position of the image within the panorama.
        /// </summary>
        public int ImageIndex { get; }
    }
}
