namespace Brimeto.Brasatec.Interfaces
{
    /// <summary>
    /// Whether a stream (such as a camera's video) is running.
    /// </summary>
    public enum StreamingState
    {
        Stopped,
        Streaming
    }
}
