/*
 * Debounces actions. Each Schedule call replaces any pending action and restarts a one-shot timer,
 * so only the last action scheduled runs, once the delay passes with no newer call. With a delay
 * of zero, the action instead runs synchronously on the caller's thread. When the timer fires, the
 * pending action is taken out under the lock and started on the thread pool without being awaited.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Timers;
using NLog;

namespace RENVETIX.ElsaTia.Common.Async;

public class DebouncedExecutor
{
    private readonly long   delayMilliseconds;
    private          Func<Task>   delayedAction = null;
    private readonly Timer  timer;
    private readonly object lock_ = new();

    /// <summary>
    /// Only written and read when trace logging is enabled, and shared by all scheduled actions.
    /// </summary>
    private string lastActionOrigin=string.Empty;
    
    
    public DebouncedExecutor(long delayMilliseconds)
    {
        this.delayMilliseconds = delayMilliseconds;
        this.timer = new Timer { AutoReset = false }; // One-time fire
        this.timer.Elapsed += this.HandleElapsed;
    }

    public void Schedule(Func<Task> myDelayedAction,
                         [CallerFilePath] string sourceFilePath = "",
                         [CallerLineNumber] int sourceLineNumber = 0,
                         [CallerMemberName] string caller = "")
    {
        // Zero delay bypasses the lock and timer entirely; GetResult blocks the caller and
        // rethrows the action's exception to it.
        if (this.delayMilliseconds==0)
        {
            if (Log.IsTraceEnabled)
            {
                this.lastActionOrigin = $"⚜️  {DateTime.UtcNow:O} from {Path.GetFileName(sourceFilePath)}:{sourceLineNumber} {caller}()";
                Log.Trace("{LastActionOrigin} Executing immediate action", this.lastActionOrigin);
            }
            myDelayedAction().GetAwaiter().GetResult();
            return;
        }
        
        lock (this.lock_)
        {
            if (Log.IsTraceEnabled)
            {
                this.lastActionOrigin = $"⚜️  {DateTime.UtcNow:O} from {Path.GetFileName(sourceFilePath)}:{sourceLineNumber} {caller}()";
                Log.Trace("{LastActionOrigin} New action registered", this.lastActionOrigin);
            }

            // Example with a delay of 500: A is scheduled at 0 ms and B at 300 ms, so A is dropped
            // and B runs at about 800 ms.
            this.delayedAction = myDelayedAction; // overwrite the active action

            this.timer.Stop();            // Reset timer
            this.timer.Interval = this.delayMilliseconds;
            this.timer.Start();           // Start countdown
        }
    }

    private void HandleElapsed(object sender, ElapsedEventArgs e)
    {
        Func<Task> runAction = null;
        
        lock (this.lock_) // only make thread safe while capturing the day action, then leave lock before we run
        {
            // Run but in thread approach:
            if (this.delayedAction != null)
            {
                runAction = this.delayedAction;
                this.delayedAction = null;
            }
        }

        if (runAction != null)
        {
            // Fire-and-forget: exceptions from the action reach no caller, and a later Schedule
            // may start another action while this one is still running.
            _ = Task.Run(async () =>
                         {
                             if (Log.IsTraceEnabled) Log.Trace("{LastActionOrigin} Running action after delay {Delay} ms ...", this.lastActionOrigin, this.delayMilliseconds);
                             await runAction();
                             if (Log.IsTraceEnabled) 
                             {
                                 Log.Trace("{LastActionOrigin} ... action complete", this.lastActionOrigin);
                                 this.lastActionOrigin=string.Empty;
                             }
                         });
        }
    }

    private static readonly Logger Log = LogManager.GetCurrentClassLogger();
}
