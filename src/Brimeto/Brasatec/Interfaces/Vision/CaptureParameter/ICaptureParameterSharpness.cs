namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Sharpening applied to the captured picture, up to a maximum the camera sets.
    /// </summary>
    public interface ICaptureParameterSharpness : IImageCaptureParameter, IVideoCaptureParameter, IPanoramicCaptureParameter
    {
        int MaxSharpnessValue { get; }

        int SharpnessModifier { get; set; }
    }
}
