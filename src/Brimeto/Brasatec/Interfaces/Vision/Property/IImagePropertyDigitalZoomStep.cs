namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The digital zoom step the image was captured with.
    /// </summary>
    public interface IImagePropertyDigitalZoomStep : IImagingProperty
    {
        int ZoomStep { get; }
    }
}
