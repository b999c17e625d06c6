using System;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// Thrown when the sensor cannot perform the requested operation.
    /// </summary>
    public class OperationNotSupportedException : Exception
    {
        public OperationNotSupportedException(string message) : base(message)
        {
        }
    }
}
