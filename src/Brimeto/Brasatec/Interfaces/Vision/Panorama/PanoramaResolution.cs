namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
    /// <summary>
    /// How finely a panorama samples the scene.
    /// </summary>
    public enum PanoramaResolution
    {
        Coarse,
        Medium,
        Fine
    }
}
