using System;

namespace Brimeto.Brasatec.Interfaces
{
    /// <summary>
    /// Carries the new state of a stream that started or stopped.
    /// </summary>
    public class StreamingStateChangedEventArgs : EventArgs
    {
        public StreamingStateChangedEventArgs(StreamingState state)
        {
            State = state;
        }

        /// <summary>
        /// The state the stream changed to.
        /// </summary>
        public StreamingState State { get; }
    }
}
