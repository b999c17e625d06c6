namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// File formats of a captured image.
    /// </summary>
    public enum ImageFormatType
    {
        Bmp,
        H264,
        Jpeg,
        RGB_Tiff,
        RawImageFormat,
        RgbaPixels32NoHeader
    }
}
