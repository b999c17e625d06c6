namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// A capture parameter that panorama capture accepts.
    /// </summary>
    public interface IPanoramicCaptureParameter : ICaptureParameter
    {
    }
}
