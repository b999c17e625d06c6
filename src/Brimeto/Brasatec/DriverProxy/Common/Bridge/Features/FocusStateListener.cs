/*
 * Receives focus-state callbacks from the driver proxy and converts the proxy state to the public
 * FocusState through a nested table. It then enqueues the event for later dispatch by whoever owns
 * the queue.
 */
using System;

using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Focus;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class FocusStateListener : IFocusStateChangedListenerProxy, IListenerBridge<FocusStateChangedEventArgs>
    {
        public IEventInvokeQueue<FocusStateChangedEventArgs> EventInvokeQueue { get; set; }
        public EventHandler<FocusStateChangedEventArgs> EventHandler { get; set; }
        public override void focusStateChanged(FocusStateChangedEventProxy arg0)
        { 
            // FS_Focusing becomes FocusState.Busy and FS_Idle becomes Idle; while no queue is set,
            // the callback is ignored.
            EventInvokeQueue?.Enqueue(new FocusStateChangedEventArgs(FocusStateMap.Map.MapValueToKey(arg0.getState())));
        }

        public class FocusStateMap : MappingTable<FocusStateMap, FocusState, FocusStateProxy>
        {
            protected override void Fill()
            {
                Add(FocusState.Busy, FocusStateProxy.FS_Focusing);
                Add(FocusState.Idle, FocusStateProxy.FS_Idle);
            }
        }
    }
}
