using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// File format of a still image.
    /// </summary>
    public interface ICaptureParameterImageFormat : IImageCaptureParameter
    {
        IEnumerable<ImageFormatType> ListSupportedImageFormatTypes();

        bool IsSupported(ImageFormatType imageFormatType);

        /// <summary>
        /// Creates a format of the given type, to be set as <see cref="ImageFormat"/>.
        /// </summary>
        IImageFormat CreateImageFormat(ImageFormatType type);

        IImageFormat ImageFormat { get; set; }
    }
}
