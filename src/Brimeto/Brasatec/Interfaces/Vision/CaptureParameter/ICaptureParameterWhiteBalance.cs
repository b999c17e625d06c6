/*
 * Lets image, video and panorama capture report the white balance settings they accept and hold
 * the one chosen.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// White balance of the captured picture.
    /// </summary>
    public interface ICaptureParameterWhiteBalance : IImageCaptureParameter, IVideoCaptureParameter, IPanoramicCaptureParameter
    {
        IEnumerable<WhiteBalanceType> ListSupportedWhiteBalanceTypes();

        bool IsSupported(WhiteBalanceType whiteBalanceType);

        /// <summary>
        /// Takes one WhiteBalanceType value, Automatic through Cloudy, for all three capture kinds.
        /// </summary>
        WhiteBalanceType WhiteBalanceType { get; set; }
    }
}
