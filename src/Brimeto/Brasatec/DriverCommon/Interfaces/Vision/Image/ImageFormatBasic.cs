using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
    /// <summary>
    /// Image format that is only its format type.
    /// </summary>
    public class ImageFormatBasic : IImageFormat
    {
        public ImageFormatBasic(ImageFormatType formatType)
        {
            FormatType = formatType;
        }

        public ImageFormatType FormatType { get; }
    }
}
