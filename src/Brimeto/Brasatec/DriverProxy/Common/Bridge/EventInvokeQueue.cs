using System;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Error;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// Event queue of one listener: raises the listener's handlers, in order and with the
    /// listener as sender, on the sensor's event thread.
    /// </summary>
    internal class EventInvokeQueue<TEventArgs> : IEventInvokeQueue<TEventArgs>
    {
        private readonly ProxySensor _sensor;
        private readonly IListenerBridge<TEventArgs> _listener;

        public EventInvokeQueue(ProxySensor sensor, IListenerBridge<TEventArgs> listener)
        {
            _sensor = sensor;
            _listener = listener;
        }

        public SensorBase Sensor
        {
            get { return _sensor; }
        }

        public void Enqueue(TEventArgs eventArgs)
        {
            _sensor.InvokeOnEventThread(() => Raise(eventArgs));
        }

        /// <summary>
        /// Reads the handlers when the event is raised, so a handler removed meanwhile is not
        /// called. A failing handler is logged and reported; the next one still runs.
        /// </summary>
        private void Raise(TEventArgs eventArgs)
        {
            EventHandler<TEventArgs> handlers = _listener.EventHandler;
            if (handlers == null)
            {
                return;
            }

            foreach (EventHandler<TEventArgs> handler in handlers.GetInvocationList())
            {
                try
                {
                    handler(_listener, eventArgs);
                }
                catch (Exception e)
                {
                    _sensor.ErrorLog("EventHandler<" + typeof(TEventArgs).FullName + ">", e, "Triggering Event handler with " + typeof(TEventArgs).FullName);
                    EventHandlerExceptionNotifier.Instance.OnExceptionOccured(_listener, e);
                }
            }
        }
    }
}
