using System;

namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
    /// <summary>
    /// Carries the progress of a running panorama.
    /// </summary>
    public class PanoramaStatusUpdateEventArgs : EventArgs
    {
        public PanoramaStatusUpdateEventArgs(IPanoramaEstimate estimate)
        {
            Estimate = estimate;
        }

        /// <summary>
        /// Images done and to do, and the time estimate.
        /// </summary>
        public IPanoramaEstimate Estimate { get; }
    }
}
