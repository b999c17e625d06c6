namespace Brimeto.Brasatec.Connection
{
    /// <summary>
    /// Whether a sensor is connected to its instrument; the camera calls need Connected.
    /// </summary>
    public enum ConnectionState
    {
        Disconnected,
        Connected
    }
}
