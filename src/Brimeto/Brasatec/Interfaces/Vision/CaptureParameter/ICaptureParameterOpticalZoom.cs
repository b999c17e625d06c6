namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Optical zoom of the camera, set in steps.
    /// </summary>
    public interface ICaptureParameterOpticalZoom : IImageCaptureParameter, IVideoCaptureParameter, IPanoramicCaptureParameter
    {
        int NumberOfSteps { get; }

        int ZoomStep { get; set; }

        /// <summary>
        /// The magnification the given zoom step gives.
        /// </summary>
        double GetMagnification(int zoomStep);
    }
}
