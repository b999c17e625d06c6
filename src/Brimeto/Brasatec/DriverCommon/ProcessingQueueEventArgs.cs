using System;

namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    /// The item that ProcessingQueue hands to its DoWork handlers.
    /// </summary>
    public class ProcessingQueueEventArgs<T> : EventArgs
    {
        public ProcessingQueueEventArgs(T work)
        {
            Work = work;
        }

        public T Work { get; }
    }
}
