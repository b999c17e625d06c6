namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Brightness of the captured picture, within a range the camera sets.
    /// </summary>
    public interface ICaptureParameterBrightness : IImageCaptureParameter, IVideoCaptureParameter, IPanoramicCaptureParameter
    {
        int MinBrightness { get; }

        int MaxBrightness { get; }

        int Brightness { get; set; }
    }
}
