/*
 * Runs queued asynchronous actions strictly one after another by chaining each onto the task that
 * was queued before it. IsEmpty reports whether the last link has completed. Shutdown polls
 * IsEmpty every 10 ms until the chain drains. QueueTask and IsEmpty read and replace the shared
 * tail task under one lock.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using NLog;

namespace RENVETIX.ElsaTia.Common.Async;

public class BackgroundQueue
{
    private Task       PreviousTask = Task.FromResult(true);
    private readonly object Key          = new object();

    public Task QueueTask( Func<Task> action, CancellationToken cancellationToken = default)
    {
        lock (Key)
        {
            // With TaskContinuationOptions.None, the action still runs after a faulted or canceled
            // predecessor. Unwrap makes the new tail complete when the action's own task
            // completes, not merely when it has been started.
            PreviousTask = PreviousTask
                .ContinueWith(t => action(), cancellationToken, TaskContinuationOptions.None, TaskScheduler.Default)
                .Unwrap();

            return PreviousTask;
        }
    }

    public bool IsEmpty
    {
        get { lock (Key) return PreviousTask.IsCompleted; }
    }

    public void Shutdown()
    {
        bool waitingMessagePrinted = false;
        while (!IsEmpty)
        {
            if (!waitingMessagePrinted)
            {
                if (Log.IsDebugEnabled) Log.Debug("Waiting for background tasks to complete");
                waitingMessagePrinted = true;
            }

            Thread.Sleep(10);
        }

        if (!waitingMessagePrinted)
        {
            if (Log.IsDebugEnabled) Log.Debug("All background tasks completed.");
        }
    }

    private static readonly Logger Log = LogManager.GetCurrentClassLogger();
}
