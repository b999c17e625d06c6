namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
    /// <summary>
    /// Whether a panorama is being captured.
    /// </summary>
    public enum PanoramaState
    {
        NotRunning,
        Running
    }
}
