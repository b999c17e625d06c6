using System;

namespace Brimeto.Brasatec.DriverCommon.Error
{
    /// <summary>
    /// Tells the application about exceptions thrown by its event handlers, which the driver
    /// catches so that later events still run.
    /// </summary>
    public sealed class EventHandlerExceptionNotifier
    {
        private EventHandlerExceptionNotifier()
        {
        }

        public static EventHandlerExceptionNotifier Instance { get; } = new EventHandlerExceptionNotifier();

        /// <summary>
        /// Raised with the sender of the failed event and the handler's exception
        /// (IsTerminating false).
        /// </summary>
        public event EventHandler<UnhandledExceptionEventArgs> ExceptionOccured;

        public void OnExceptionOccured(object sender, Exception exception)
        {
            ExceptionOccured?.Invoke(sender, new UnhandledExceptionEventArgs(exception, false));
        }
    }
}
