namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The JPEG settings the image was encoded with.
    /// </summary>
    public interface IImagePropertyJpegSettings : IImagingProperty
    {
        double Quality { get; }
    }
}
