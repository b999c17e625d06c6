using System;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features
{
    public class StreamingStateListener : IStreamingStateChangedListenerProxy, IListenerBridge<StreamingStateChangedEventArgs>
    {
        public IEventInvokeQueue<StreamingStateChangedEventArgs> EventInvokeQueue { get; set; }
        public EventHandler<StreamingStateChangedEventArgs> EventHandler { get; set; }
        /// <summary>
        /// The driver state goes through StreamingStateMap first.
        /// </summary>
        public override void streamingStateChanged(StreamingStateChangedEventProxy arg0)
        {
            EventInvokeQueue.Enqueue(new StreamingStateChangedEventArgs(StreamingStateMap.Map.MapValueToKey(arg0.getState())));
        }

        public class StreamingStateMap : MappingTable<StreamingStateMap, StreamingState, StreamingStateProxy>
        {
            /// <summary>
            /// Also used by the video feature for its current state, so events and queries agree.
            /// </summary>
            protected override void Fill()
            {
                Add(StreamingState.Stopped, StreamingStateProxy.SS_Stopped);
                Add(StreamingState.Streaming, StreamingStateProxy.SS_Streaming);
            }
        }
    }
}
