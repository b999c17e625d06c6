namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
    /// <summary>
    /// Size of the image and the part of the sensor picture it was taken from, in pixels.
    /// </summary>
    public interface IImagePropertyIntrinsicImage : IImagingProperty
    {
        int ImageWidth { get; }

        int ImageHeight { get; }

        int SourceColumnInPixel { get; }

        int SourceRowInPixel { get; }

        int SourceWidthInPixel { get; }

        int SourceHeightInPixel { get; }
    }
}
