namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// A capture parameter that still image capture accepts.
    /// </summary>
    public interface IImageCaptureParameter : ICaptureParameter
    {
    }
}
