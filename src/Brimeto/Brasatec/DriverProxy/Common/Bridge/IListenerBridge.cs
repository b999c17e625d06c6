using System;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// A driver listener that passes its events on to managed handlers.
    /// </summary>
    public interface IListenerBridge<TEventArgs>
    {
        /// <summary>
        /// Where the listener queues its events; set by ListenerBridgeContainer.
        /// </summary>
        IEventInvokeQueue<TEventArgs> EventInvokeQueue { get; set; }

        /// <summary>
        /// The handlers subscribed through ListenerBridgeContainer.
        /// </summary>
        EventHandler<TEventArgs> EventHandler { get; set; }
    }
}
