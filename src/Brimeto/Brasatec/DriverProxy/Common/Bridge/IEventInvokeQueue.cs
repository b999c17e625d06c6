using Brimeto.Brasatec.DriverCommon;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
    /// <summary>
    /// Takes a listener's events from the driver's callback thread to the sensor's event
    /// thread.
    /// </summary>
    public interface IEventInvokeQueue<TEventArgs>
    {
        /// <summary>
        /// The sensor whose event thread raises the events and whose log takes handler errors.
        /// </summary>
        SensorBase Sensor { get; }

        /// <summary>
        /// Queues the event; the listener's handlers get it later on the sensor's event thread.
        /// </summary>
        void Enqueue(TEventArgs eventArgs);
    }
}
