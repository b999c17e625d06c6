namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Digital zoom of the video, set in steps.
    /// </summary>
    public interface ICaptureParameterVideoDigitalZoom : IVideoCaptureParameter
    {
        int NumberOfSteps { get; }

        int ZoomStep { get; set; }

        /// <summary>
        /// The magnification the given zoom step gives.
        /// </summary>
        double GetMagnification(int zoomStep);
    }
}
