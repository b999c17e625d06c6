using System;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// Holds one driver listener for all handlers of an event: the first handler creates and
    /// registers it, further handlers join it, the last removal unregisters and drops it.
    /// </summary>
    internal class ListenerBridgeContainer<TEventArgs, TListener> where TListener : class, IListenerBridge<TEventArgs>, new()
    {
        private readonly object _lock = new object();
        private readonly ProxySensor _sensor;
        private readonly Action<TListener> _addListener;
        private readonly Action<TListener> _removeListener;
        private TListener _listener;

        /// <summary>
        /// addListener and removeListener register and unregister a listener with the driver.
        /// </summary>
        public ListenerBridgeContainer(ProxySensor sensor, Action<TListener> addListener, Action<TListener> removeListener)
        {
            _sensor = sensor;
            _addListener = addListener;
            _removeListener = removeListener;
        }

        /// <summary>
        /// Adds the handler; the first one creates the listener and registers it with the driver.
        /// </summary>
        public void Add(EventHandler<TEventArgs> handler)
        {
            lock (_lock)
            {
                if (_listener == null)
                {
                    _listener = new TListener();
                    _listener.EventInvokeQueue = new EventInvokeQueue<TEventArgs>(_sensor, _listener);
                    _addListener(_listener);
                }
                _listener.EventHandler += handler;
            }
        }

        /// <summary>
        /// Removes the handler; when none is left, the listener is unregistered and dropped.
        /// </summary>
        public void Remove(EventHandler<TEventArgs> handler)
        {
            lock (_lock)
            {
                if (_listener == null)
                {
                    return;
                }

                _listener.EventHandler -= handler;
                if (_listener.EventHandler != null)
                {
                    return;
                }

                _removeListener(_listener);
                (_listener as IDisposable)?.Dispose();
                _listener = null;
            }
        }

        /// <summary>
        /// Returns the listener that the handlers added so far share.
        /// </summary>
        public TListener GetListener()
        {
            lock (_lock)
            {
                return _listener;
            }
        }
    }
}
