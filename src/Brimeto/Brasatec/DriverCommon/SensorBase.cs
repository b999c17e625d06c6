using System;
using System.Diagnostics;
using Brimeto.Brasatec.Connection;

namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    /// Base of a sensor: its connection state and its error log.
    /// </summary>
    public abstract class SensorBase
    {
        private volatile ConnectionState _connectionState = ConnectionState.Disconnected;

        public ConnectionState ConnectionState
        {
            get { return _connectionState; }
            protected set { _connectionState = value; }
        }

        /// <summary>
        /// Writes the error to System.Diagnostics.Trace.
        /// </summary>
        public void ErrorLog(string source, Exception exception, string message)
        {
            Trace.TraceError("{0}: {1}{2}{3}", source, message, Environment.NewLine, exception);
        }
    }
}
