/*
 * Runs an action over every item of a sequence on a fixed set of dedicated threads. The threads
 * pull items one at a time from one shared enumerator. ForEach checks for an empty sequence,
 * starts twice as many threads as there are processors, waits for all of them, and disposes the
 * enumerator. It then throws an AggregateException if any exceptions were collected. ThreadInfo
 * holds the state all threads share: the enumerator and the exception list, both touched only
 * under one lock, and an abort flag that stops threads from taking more items.
 * ExceptionHandlingMode decides whether a failure is collected, ignored, stops the run, or escapes
 * the thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Diagnostics;

namespace RENVETIX.ElsaTia.Common.Collections
{
    public static class Parallel
    {
        public enum ExceptionHandlingMode
        {
            /// <summary>
            /// Collects exceptions and hands out no more items after the first failure.
            /// </summary>
            AggregateExceptionsAbortOnFirst,
            /// <summary>
            /// Collects every exception from the action and keeps going. A failure in the sequence
            /// itself still stops the run.
            /// </summary>
            AggregateExceptionsContinueRunning,
            /// <summary>
            /// Drops exceptions, so nothing is thrown at the end, but stops after the first
            /// failure.
            /// </summary>
            ConsumeExceptionsAbortOnFirst,
            /// <summary>
            /// Drops action exceptions and keeps going. A failure in the sequence still stops the
            /// run.
            /// </summary>
            ConsumeExceptionsContinueRunning,
            /// <summary>
            /// Nothing is caught. An exception from the action or the sequence leaves the worker
            /// thread.
            /// </summary>
            Unhandled
        };

        public static void ForEach<TItem>(IEnumerable<TItem> items, Action<TItem> action)
        {
            // With a debugger attached, exceptions stay uncaught and surface where they are
            // thrown. Otherwise the first failure stops the run and is rethrown inside an
            // AggregateException.
            ExceptionHandlingMode exceptionHandlingMode =
                Debugger.IsAttached ? ExceptionHandlingMode.Unhandled : ExceptionHandlingMode.AggregateExceptionsAbortOnFirst;
            ForEach(items, exceptionHandlingMode, action);
        }

        public static void ForEach<TItem>(IEnumerable<TItem> items, ExceptionHandlingMode exceptionHandlingMode, Action<TItem> action)
        {
            if (items == null)
            {
                // A null sequence is reported here as an ArgumentException.
                throw new ArgumentException("items must not be null");
            }

            Contract.RequiresNotNull(items, nameof(items));
            Contract.RequiresNotNull(action, nameof(action));

            var enumerator = items.GetEnumerator();
            // An empty sequence returns before any thread is created.
            if (!enumerator.MoveNext())
            {
                return;
            }

            // Puts the first item back in front after the emptiness check so it is not skipped.
            enumerator = PrependFirst(enumerator.Current, enumerator);

            var info = new ThreadInfo<TItem>(enumerator, action, exceptionHandlingMode);

            // Example: 8 processors give 16 threads, whatever the item count. A thread with
            // nothing left exits as soon as GetNext returns false.
            var threads = Enumerable.Range(0, Environment.ProcessorCount * 2)
                .Select(_ => new Thread(obj =>
                {
                    if (obj is ThreadInfo<TItem> threadInfo) threadInfo.ThreadWorker();
                }) { Name = "Parallel Processing Thread".NlsNeutral() })
                .ToArray();

            foreach (var thread in threads)
            {
                // Apartment state can only be set before Start. Every worker runs in a
                // single-threaded apartment.
                thread.SetApartmentState(ApartmentState.STA);
            }

            foreach (var thread in threads)
            {
                thread.Start(info);
            }

            foreach (var thread in threads)
            {
                // Joining every thread means ForEach returns only after all workers have left
                // ThreadWorker.
                thread.Join();
            }

            // Disposes the PrependFirst wrapper, whose finally block disposes the caller's
            // enumerator.
            info.Dispose();

            if (info.Exceptions is not null)
            {
                // Holds the failures in the order they were recorded across threads.
                throw new AggregateException(info.Exceptions);
            }
        }

        /// <summary>
        /// An iterator: the finally block runs when the sequence ends or when the wrapper is
        /// disposed early.
        /// </summary>
        private static IEnumerator<TItem> PrependFirst<TItem>(TItem first, IEnumerator<TItem> rest)
        {
            try
            {
                yield return first;
                while (rest.MoveNext())
                {
                    yield return rest.Current;
                }
            }
            finally
            {
                rest.Dispose();
            }
        }

        /// <summary>
        /// Information shared by the threads.
        /// </summary>
        /// <typeparam name="TItem"></typeparam>
        private class ThreadInfo<TItem> 
        {
            /// <summary>
            /// The synclock is shared among all threads to ensure that the enumerator returns synchronized values.
            /// </summary>
            private readonly object SyncLock = new();

            /// <summary>
            /// The exceptions which have been catched during processing.
            /// </summary>
            public List<Exception> Exceptions { get; private set; }

            /// <summary>
            /// The action which has to be performed on every element.
            /// </summary>
            private readonly Action<TItem> Action;

            /// <summary>
            /// How should execepetions thrown by an action handled.
            /// </summary>
            private readonly ExceptionHandlingMode ExceptionHandlingMode;

            /// <summary>
            /// The enumerator of the values. Only access via lock(sync)
            /// </summary>
            private IEnumerator<TItem> Enumerator;

            /// <summary>
            /// Signals that the threads should stop processing.
            /// </summary>
            private volatile bool AbortRequested;

            /// <summary>
            /// The caller owns nothing after this point; Dispose later releases the enumerator.
            /// </summary>
            public ThreadInfo(IEnumerator<TItem> enumerator, Action<TItem> action, ExceptionHandlingMode mode)
            {
                Action = action;
                Enumerator = enumerator;
                ExceptionHandlingMode = mode;
            }

            /// <summary>
            ///     Gets the next element from the enumerator in a synchronized way.
            /// </summary>
            private bool GetNext(out TItem item)
            {
                lock (SyncLock)
                {
                    // After Dispose the enumerator is null, and any further pull throws.
                    if (Enumerator is null)
                    {
                        throw new ObjectDisposedException("ThreadSafeEnumerator".NlsNeutral());
                    }

                    // Once abort is requested no thread gets another item, but items already taken
                    // still finish.
                    if (AbortRequested)
                    {
                        item = default;
                        return false;
                    }

                    try
                    {
                        // MoveNext and Current are read together under the lock, so two threads
                        // never get the same item.
                        if (Enumerator.MoveNext())
                        {
                            item = Enumerator.Current;
                            return true;
                        }
                    }
                    catch (Exception exception) when (ExceptionHandlingMode != ExceptionHandlingMode.Unhandled)
                    {
                        // A failure in the sequence itself stops all threads in every caught mode,
                        // the ContinueRunning ones included. It is recorded only in the Aggregate
                        // modes.
                        AbortRequested = true;
                        if (ExceptionHandlingMode == ExceptionHandlingMode.AggregateExceptionsAbortOnFirst ||
                            ExceptionHandlingMode == ExceptionHandlingMode.AggregateExceptionsContinueRunning)
                        {
                            Exceptions ??= new List<Exception>();
                            Exceptions.Add(exception);
                        }
                    }

                    item = default;
                    return false;
                }
            }

            /// <summary>
            ///     The worker function for the threads.
            /// </summary>
            public void ThreadWorker()
            {
                while (GetNext(out TItem item))
                {
                    // Null items are pulled but never passed to the action; the loop goes on to
                    // the next one.
                    if (item is {}) 
                    {
                        ProcessItem(item);
                    }
                }
            }

            private void ProcessItem(TItem item)
            {
                // In Unhandled mode an exception from the action leaves the worker thread
                // uncaught.
                if (ExceptionHandlingMode == ExceptionHandlingMode.Unhandled)
                {
                    Action(item);
                    return;
                }
                try
                {
                    // Run the action
                    Action(item);
                }
                catch (ThreadAbortException)
                {
                    throw; // Don't catch this Exception
                }
                catch (Exception exception)
                {
                    // Locked because the exception list and the abort flag are shared with GetNext
                    // and the other threads.
                    lock (SyncLock)
                    {
                        // Decide how to handle the exceptions
                        switch (ExceptionHandlingMode)
                        {
                            case ExceptionHandlingMode.AggregateExceptionsAbortOnFirst:
                                AbortRequested = true;
                                Exceptions ??= new List<Exception>();
                                Exceptions.Add(exception);
                                break;
                            case ExceptionHandlingMode.AggregateExceptionsContinueRunning:
                                Exceptions ??= new List<Exception>();
                                Exceptions.Add(exception);
                                break;
                            case ExceptionHandlingMode.ConsumeExceptionsAbortOnFirst:
                                AbortRequested = true;
                                break;
                            default:
                                // Ignore exceptions
                                break;
                        }
                    }
                }
            }

            /// <summary>
            ///     End relationship with sequence
            /// </summary>
            public void Dispose()
            {
                lock (SyncLock)
                {
                    // Calling Dispose a second time throws ObjectDisposedException.
                    if (Enumerator is null)
                    {
                        throw new ObjectDisposedException("ThreadSafeEnumerator".NlsNeutral());
                    }

                    Enumerator.Dispose();
                    Enumerator = null;
                }
            }
        }
    }
}
