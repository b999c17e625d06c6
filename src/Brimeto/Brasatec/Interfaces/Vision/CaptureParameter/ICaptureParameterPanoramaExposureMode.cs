using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// How the exposure is chosen for the images of a panorama.
    /// </summary>
    public interface ICaptureParameterPanoramaExposureMode : IPanoramicCaptureParameter
    {
        IEnumerable<PanoramaExposureMode> ListSupportedExposureModes();

        bool IsSupported(PanoramaExposureMode panoramaExposureMode);

        PanoramaExposureMode ExposureMode { get; set; }
    }
}
