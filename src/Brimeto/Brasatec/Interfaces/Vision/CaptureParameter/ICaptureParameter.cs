namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// A setting applied to a capture, created by a camera or one of its features.
    /// </summary>
    public interface ICaptureParameter
    {
        /// <summary>
        /// The kind of the parameter.
        /// </summary>
        CaptureParameterType Type { get; }
    }
}
