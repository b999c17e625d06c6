/*
 * Adapts focus-distance callbacks from the driver proxy into FocusChangedEventArgs and queues
 * them, so whoever assigns EventInvokeQueue decides when and on which thread handlers run.
 */
using System;

using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Focus;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class FocusListener : IFocusChangedListenerProxy, IListenerBridge<FocusChangedEventArgs>
    {
        public IEventInvokeQueue<FocusChangedEventArgs> EventInvokeQueue { get; set; }
        public EventHandler<FocusChangedEventArgs> EventHandler { get; set; }
        public override void focusChanged(FocusChangedEventProxy arg0)
        { 
            // While no queue is assigned, the callback's distance is dropped instead of being
            // raised.
            EventInvokeQueue?.Enqueue(new FocusChangedEventArgs(arg0.getFocusDistance()));
        }
    }
}
