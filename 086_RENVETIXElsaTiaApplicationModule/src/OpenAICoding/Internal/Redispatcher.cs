/*
 * Coalesces overlapping calls to an async action: while a run is in progress, further calls only
 * set a flag. When the run ends, a single rerun is queued on the dispatcher, so any burst of calls
 * during one run yields at most one rerun.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;

internal class Redispatcher
{
    private readonly Dispatcher Dispatcher;
    private bool IsActionRunning;
    private bool HasPostopnedAction;
    private readonly Func<Task> AsyncAction;

    public Redispatcher(Dispatcher dispatcher, Func<Task> action)
    {
        Dispatcher = dispatcher;
        AsyncAction = action;
    }

    public async Task InvokeAsync()
    {
        if (IsActionRunning)
        {
            HasPostopnedAction = true;
            return;
        }

        IsActionRunning = true;
        try
        {
            await AsyncAction();
        }
        finally
        {
            // Cleared in finally so a failing action cannot block later calls; the exception still
            // propagates and skips the rerun.
            IsActionRunning = false;
        }

        if (HasPostopnedAction)
        {
            HasPostopnedAction = false;
            // Awaiting the operation waits until the queued delegate has run and returned its
            // task, not until the rerun finishes.
            await Dispatcher.InvokeAsync(async () => await InvokeAsync());
        }
    }
}
