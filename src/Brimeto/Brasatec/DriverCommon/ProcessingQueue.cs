using System;
using System.Collections.Generic;
using System.Threading;

namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    /// Hands queued items one at a time, in order, to DoWork on a background worker thread. At
    /// most MaxQueueSize items wait; when full, the oldest waiting item is dropped.
    /// </summary>
    public class ProcessingQueue<T>
    {
        /// <summary>
        /// How long the worker waits for new work before it ends; the next item starts a new one.
        /// </summary>
        private static readonly TimeSpan IdleTimeout = TimeSpan.FromSeconds(1);

        private readonly object _lock = new object();
        private readonly Queue<T> _queue = new Queue<T>();
        private bool _workerRunning;

        public event EventHandler<ProcessingQueueEventArgs<T>> DoWork;

        /// <summary>
        /// Number of items that may wait (unbounded by default).
        /// </summary>
        public int MaxQueueSize { get; set; } = int.MaxValue;

        /// <summary>
        /// Queues the item and starts the worker if none is running.
        /// </summary>
        public void QueueForWork(T work)
        {
            lock (_lock)
            {
                _queue.Enqueue(work);
                while (_queue.Count > MaxQueueSize)
                {
                    _queue.Dequeue();
                }

                if (_workerRunning)
                {
                    Monitor.Pulse(_lock);
                }
                else
                {
                    _workerRunning = true;
                    Thread worker = new Thread(Work);
                    worker.IsBackground = true;
                    worker.Name = "ProcessingQueue<" + typeof(T).Name + ">";
                    worker.Start();
                }
            }
        }

        private void Work()
        {
            while (true)
            {
                T work;
                lock (_lock)
                {
                    if (_queue.Count == 0)
                    {
                        Monitor.Wait(_lock, IdleTimeout);
                    }

                    if (_queue.Count == 0)
                    {
                        _workerRunning = false;
                        return;
                    }

                    work = _queue.Dequeue();
                }

                DoWork?.Invoke(this, new ProcessingQueueEventArgs<T>(work));
            }
        }
    }
}
