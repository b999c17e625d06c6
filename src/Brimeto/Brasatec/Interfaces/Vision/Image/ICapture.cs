namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// What a camera delivers for one capture; <see cref="CaptureType"/> tells which interface it
    /// also implements.
    /// </summary>
    public interface ICapture
    {
        /// <summary>
        /// The kind of the capture.
        /// </summary>
        CaptureType CaptureType { get; }
    }
}
