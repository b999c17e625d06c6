using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// The white balance the image was captured with.
    /// </summary>
    public interface IImagePropertyWhiteBalance : IImagingProperty
    {
        WhiteBalanceType WhiteBalanceType { get; }
    }
}
