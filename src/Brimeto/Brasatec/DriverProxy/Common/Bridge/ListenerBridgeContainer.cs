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
        private bool _registered;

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
        /// Adds the handler; the first one registers the listener with the driver. A null handler
        /// is ignored, as by a plain event.
        /// </summary>
        public void Add(EventHandler<TEventArgs> handler)
        {
            if (handler == null)
            {
                return;
            }

            lock (_lock)
            {
                TListener listener = GetListener();
                if (!_registered)
                {
                    _addListener(listener);
                    _registered = true;
                }
                listener.EventHandler += handler;
            }
        }

        /// <summary>
        /// Removes the handler; when none is left, the listener is unregistered and dropped.
        /// </summary>
        public void Remove(EventHandler<TEventArgs> handler)
        {
            if (handler == null)
            {
                return;
            }

            lock (_lock)
            {
                if (_listener == null)
                {
                    return;
                }

                _listener.EventHandler -= handler;
                if (_listener.EventHandler != null || !_registered)
                {
                    return;
                }

                TListener listener = _listener;
                _listener = null;
                _registered = false;
                try
                {
                    _removeListener(listener);
                }
                finally
                {
                    (listener as IDisposable)?.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the listener, creating it with its event queue if there is none yet; a listener
        /// created here is registered by the next Add.
        /// </summary>
        public TListener GetListener()
        {
            lock (_lock)
            {
                if (_listener == null)
                {
                    TListener listener = new TListener();
                    listener.EventInvokeQueue = new EventInvokeQueue<TEventArgs>(_sensor, listener);
                    _listener = listener;
                }
                return _listener;
            }
        }
    }
}
