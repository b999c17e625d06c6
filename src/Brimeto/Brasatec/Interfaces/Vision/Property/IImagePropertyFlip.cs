using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// How the image is mirrored relative to the scene.
    /// </summary>
    public interface IImagePropertyFlip : IImagingProperty
    {
        FlipType FlipType { get; }
    }
}
