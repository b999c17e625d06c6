using System;

namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
    /// <summary>
    /// Carries the new state of a panorama.
    /// </summary>
    public class PanoramaStateChangedEventArgs : EventArgs
    {
        public PanoramaStateChangedEventArgs(PanoramaState state)
        {
            State = state;
        }

        /// <summary>
        /// Whether the panorama is running.
        /// </summary>
        public PanoramaState State { get; }
    }
}
