namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// A capture parameter that video streaming accepts.
    /// </summary>
    public interface IVideoCaptureParameter : ICaptureParameter
    {
    }
}
