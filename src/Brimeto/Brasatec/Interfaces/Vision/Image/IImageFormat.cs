namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// The file format a still image is captured in.
    /// </summary>
    public interface IImageFormat
    {
        /// <summary>
        /// The type of the format.
        /// </summary>
        ImageFormatType FormatType { get; }
    }
}
