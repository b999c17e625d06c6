namespace Brimeto.Brasatec.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// How much neighbouring images of a panorama overlap, in percent.
    /// </summary>
    public interface ICaptureParameterPanoramaOverlap : IPanoramicCaptureParameter
    {
        int Overlap { get; set; }

        int OverlapMaximum { get; }

        int OverlapMinimum { get; }
    }
}
