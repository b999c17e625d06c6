namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The window the camera measures brightness in, given by its center and size relative to the
    /// picture (0 to 1).
    /// </summary>
    public interface ICaptureParameterBrightnessReferenceWindow : IImageCaptureParameter, IVideoCaptureParameter, IPanoramicCaptureParameter
    {
        double NormalizedCenterColumn { get; set; }

        double NormalizedCenterRow { get; set; }

        double NormalizedWindowSize { get; set; }
    }
}
