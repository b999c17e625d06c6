/*
 * Native streaming-state values, which StreamingStateChangedEventProxy.getState casts from an int.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    public enum StreamingStateProxy
    {
        SS_Stopped = 0,
        SS_Streaming = 1
    }
}
