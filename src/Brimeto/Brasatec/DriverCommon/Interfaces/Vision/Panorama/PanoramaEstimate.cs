using Brimeto.Brasatec.Interfaces.Utilities.Time;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Panorama
{
    /// <summary>
    /// Progress of a panorama: images done, images in all, and the time estimate.
    /// </summary>
    public class PanoramaEstimate : IPanoramaEstimate
    {
        public PanoramaEstimate(int imagesCompleted, int imagesTotal, TimeEstimate timeEstimate)
        {
            ImagesCompleted = imagesCompleted;
            ImagesTotal = imagesTotal;
            TimeEstimate = timeEstimate;
        }

        public int ImagesCompleted { get; }

        public int ImagesTotal { get; }

        public TimeEstimate TimeEstimate { get; }
    }
}
