/*
 * Lets panorama capture report the PanoramaResolution values it accepts and hold the one chosen.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Resolution of a panorama.
    /// </summary>
    public interface ICaptureParameterPanoramaResolution : IPanoramicCaptureParameter
    {
        IEnumerable<PanoramaResolution> ListSupportedResolutions();

        bool IsSupported(PanoramaResolution panoramaResolution);

        /// <summary>
        /// Uses a Coarse, Medium and Fine scale rather than the pixel sizes of Resolution.
        /// </summary>
        PanoramaResolution Resolution { get; set; }
    }
}
