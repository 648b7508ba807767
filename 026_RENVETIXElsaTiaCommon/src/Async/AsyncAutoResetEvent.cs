/*
 * An awaitable auto-reset event. Set releases one queued waiter, in arrival order, or, when none
 * wait, stores one signal that the next WaitAsync uses at once by returning an already completed
 * task. Repeated Sets with no waiters still store only one signal.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Async
{
    // Taken from http://blogs.msdn.com/b/pfxteam/archive/2012/02/12/10266920.aspx
    public class AsyncAutoResetEvent
    {
        private readonly Queue<TaskCompletionSource<bool>> WaitQueue = new Queue<TaskCompletionSource<bool>>();

        private bool Signaled;

        public Task<bool> WaitAsync()
        {
            lock (WaitQueue)
            {
                if (Signaled)
                {
                    Signaled = false;
                    return Completed;
                }

                var tcs = new TaskCompletionSource<bool>();
                WaitQueue.Enqueue(tcs);
                return tcs.Task;
            }
        }

        public void Set()
        {
            TaskCompletionSource<bool> toRelease = null;

            lock (WaitQueue)
            {
                if (WaitQueue.Count > 0)
                {
                    toRelease = WaitQueue.Dequeue();
                }
                else if (!Signaled)
                {
                    Signaled = true;
                }
            }

            // SetResult runs after the lock is released, so a waiter's continuation, which may run
            // inline, never runs while the queue is locked.
            toRelease?.SetResult(true);
        }

        private static readonly Task<bool> Completed = Task.FromResult(true);
    }
}
