namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The slope distance measured together with the image.
    /// </summary>
    public interface IImagePropertySlopeDistance : IImagingProperty
    {
        double SlopeDistance { get; }
    }
}
