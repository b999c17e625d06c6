namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
    /// <summary>
    /// White balance settings of a camera.
    /// </summary>
    public enum WhiteBalanceType
    {
        Automatic,
        Daylight,
        LightBulb,
        Neon,
        Cloudy
    }
}
