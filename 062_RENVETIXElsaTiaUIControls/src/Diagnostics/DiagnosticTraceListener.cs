/*
 * Collects WPF data-binding trace output into whole lines and passes each line to the subscribed
 * callbacks. The first TraceWpfDataBindings call installs one shared listener on the binding trace
 * source, and every call subscribes its callback. Write buffers fragments, and WriteLine sends the
 * buffer as one line and then empties it.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Threading;

using RENVETIX.ElsaTia.Common;

using STrace = System.Diagnostics.PresentationTraceSources;

namespace RENVETIX.ElsaTia.UI.Controls.Diagnostics;

public class DiagnosticTraceListener : TraceListener
{
    private static DiagnosticTraceListener DataBindingSourceTraceListener;

    private readonly StringBuilder Text = new();

    public override void Write(string message)
    {
        if (!string.IsNullOrEmpty(message))
        {
            this.Text.Append(message);
        }
    }

    public override void WriteLine(string message)
    {
        if (!string.IsNullOrEmpty(message))
        {
            this.Text.Append(message);
        }
        EmitLine();
        this.Text.Clear();
    }

    public event Action<string> Trace;

    private void EmitLine()
    {
        Volatile.Read(ref Trace)?.Invoke(this.Text.ToString());
    }

    public static void TraceWpfDataBindings(Action<string> callback)
    {
        Contract.RequiresNotNull(callback, nameof(callback));
        // Only the call that stores the first instance sees null here. Later calls reuse the
        // stored listener and just add their callback.
        bool isFirstTime = Interlocked.CompareExchange(ref DataBindingSourceTraceListener, new(), null) == null;

        DiagnosticTraceListener listener = Volatile.Read(ref DataBindingSourceTraceListener);
        if (isFirstTime)
        {
            // SourceLevels.All is negative, so it is excluded before the numeric compare. A lower
            // level such as Off is raised to Error, while Warning or any broader level is kept.
            if (STrace.DataBindingSource.Switch.Level != SourceLevels.All && STrace.DataBindingSource.Switch.Level < SourceLevels.Error)
            {
                STrace.DataBindingSource.Switch.Level = SourceLevels.Error;
            }
            STrace.DataBindingSource.Listeners.Add(listener);
        }
        listener.Trace += callback;
    }
}
