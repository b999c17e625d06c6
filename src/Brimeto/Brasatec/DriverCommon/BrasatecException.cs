using System;

namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    /// Error of the driver layer, with a numeric error code.
    /// </summary>
    public class BrasatecException : Exception
    {
        public BrasatecException(string message, int errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; }
    }
}
