namespace Brimeto.Brasatec.Interfaces.Vision.Camera
{
    /// <summary>
    /// Identifies one camera of a sensor.
    /// </summary>
    public enum CameraInformation
    {
        DefaultOrOverview,
        Tele,
        Measurement,
        Overview,
        Plummet,
        Laser
    }
}
