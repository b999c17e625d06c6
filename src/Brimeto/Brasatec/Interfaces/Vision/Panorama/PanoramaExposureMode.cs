namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
    /// <summary>
    /// How the exposure of the images of a panorama is set: automatically, or fixed for all.
    /// </summary>
    public enum PanoramaExposureMode
    {
        Auto,
        Fixed
    }
}
