namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The optical zoom step the image was captured with.
    /// </summary>
    public interface IImagePropertyOpticalZoomStep : IImagingProperty
    {
        int ZoomStep { get; }
    }
}
