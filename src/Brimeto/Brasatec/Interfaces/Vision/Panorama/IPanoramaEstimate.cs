using Brimeto.Brasatec.Interfaces.Utilities.Time;

namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
    /// <summary>
    /// How many images a panorama takes and how long it lasts, so far and in total.
    /// </summary>
    public interface IPanoramaEstimate
    {
        /// <summary>
        /// Images captured so far.
        /// </summary>
        int ImagesCompleted { get; }

        /// <summary>
        /// Images the whole panorama takes.
        /// </summary>
        int ImagesTotal { get; }

        /// <summary>
        /// Elapsed, remaining and total time.
        /// </summary>
        TimeEstimate TimeEstimate { get; }
    }
}
