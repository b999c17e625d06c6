/*
 * Lets still image capture report the Resolution values it accepts and hold the one chosen.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Resolution of a still image.
    /// </summary>
    public interface ICaptureParameterImageResolution : IImageCaptureParameter
    {
        IEnumerable<Resolution> ListSupportedResolutions();

        bool IsSupported(Resolution imageResolution);

        /// <summary>
        /// Shares the Resolution enum with video, where XGA1024x768 means 1024 by 768 pixels.
        /// </summary>
        Resolution Resolution { get; set; }
    }
}
