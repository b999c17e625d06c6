namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// Picture sizes of images and video, each name ending in width x height.
    /// </summary>
    public enum Resolution
    {
        FiveMP2592x1944,
        QXGA2048x1536,
        XGA1024x768,
        XGA4TH512x384,
        XGA16TH256x192,
        WVGA752x480,
        WVGA4TH376x240,
        WVGA16TH184x120,
        VGA640x480,
        QQVGA160x120,
        QVGA320x240,
        HD1280x720,
        HD960x540,
        HDAOI960x540,
        FULLHD1920x1080,
        HD960x720
    }
}
