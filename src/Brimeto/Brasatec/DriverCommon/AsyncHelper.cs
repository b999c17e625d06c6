using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    /// Begin/End pairs over a task: the returned IAsyncResult is the task, its AsyncState is the
    /// caller's state, and End rethrows the operation's own exception.
    /// </summary>
    public static class AsyncHelper
    {
        /// <summary>
        /// Runs the method on the thread pool and calls the callback when it has ended.
        /// </summary>
        public static IAsyncResult BeginMethod(Action method, AsyncCallback callback, object state)
        {
            return WithCallback(Task.Factory.StartNew(s => method(), state, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default), callback);
        }

        /// <summary>
        /// Runs the method on the thread pool; EndMethod&lt;TResult&gt; returns its result.
        /// </summary>
        public static IAsyncResult BeginMethod<TResult>(Func<TResult> method, AsyncCallback callback, object state)
        {
            return WithCallback(Task.Factory.StartNew(s => method(), state, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default), callback);
        }

        /// <summary>
        /// Runs the method with the argument given now on the thread pool.
        /// </summary>
        public static IAsyncResult BeginMethod<TArg>(Action<TArg> method, TArg argument, AsyncCallback callback, object state)
        {
            return BeginMethod(() => method(argument), callback, state);
        }

        /// <summary>
        /// Waits for the operation and rethrows its exception, if any.
        /// </summary>
        public static void EndMethod(IAsyncResult asyncResult)
        {
            ((Task)asyncResult).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Waits for the operation and returns its result or rethrows its exception.
        /// </summary>
        public static TResult EndMethod<TResult>(IAsyncResult asyncResult)
        {
            return ((Task<TResult>)asyncResult).GetAwaiter().GetResult();
        }

        private static Task WithCallback(Task task, AsyncCallback callback)
        {
            if (callback != null)
            {
                task.ContinueWith(completed => callback(completed), TaskScheduler.Default);
            }

            return task;
        }
    }
}
