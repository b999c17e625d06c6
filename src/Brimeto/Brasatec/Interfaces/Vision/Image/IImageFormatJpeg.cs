namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// The JPEG format, with its compression quality.
    /// </summary>
    public interface IImageFormatJpeg : IImageFormat
    {
        /// <summary>
        /// The compression quality.
        /// </summary>
        double Quality { get; set; }
    }
}
