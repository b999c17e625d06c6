using System;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// Thrown when an operation needs a connected sensor and the sensor is not connected.
    /// </summary>
    public class NotConnectedException : Exception
    {
        public NotConnectedException() : base("The sensor is not connected.")
        {
        }
    }
}
