/*
 * Sends WPF data-binding trace output, one message per WriteLine, to the class NLog logger at
 * Debug level and to the subscribed callbacks. One shared instance is attached to the binding
 * trace source on the first TraceWpfDataBindings call, and each call adds its own callback.
 */
using NLog;

using System;
using System.Diagnostics;
using System.Text;
using System.Threading;

using STrace = System.Diagnostics.PresentationTraceSources;

namespace RENVETIX.ElsaTia.UI.Controls.Diagnostics;

public class NlogDiagnosticListerner : TraceListener
{
    private static NlogDiagnosticListerner DataBindingSourceTraceListener;
    private readonly StringBuilder Text = new();
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();


    public static void TraceWpfDataBindings(Action<string> callback, SourceLevels sourceTraceLevel = SourceLevels.Error, bool clearOtherListeners = true)
    {
        bool isFirstTime = Interlocked.CompareExchange(ref DataBindingSourceTraceListener, new(), null) == null;

        NlogDiagnosticListerner listener = Volatile.Read(ref DataBindingSourceTraceListener);
        if (isFirstTime)
        {
            // With clearOtherListeners set, the source keeps only this listener and takes the
            // requested level as given, even when it is narrower than the current one.
            if (clearOtherListeners)
            {
                STrace.DataBindingSource.Listeners.Clear();
                STrace.DataBindingSource.Switch.Level = sourceTraceLevel;
            }
            else
            {
                // Otherwise the level can only widen. All is negative and must be tested apart
                // from the < compare. For example, a current Error with a requested Warning
                // becomes Warning, but a current Warning with a requested Error stays Warning.
                if (STrace.DataBindingSource.Switch.Level != SourceLevels.All && (sourceTraceLevel == SourceLevels.All || STrace.DataBindingSource.Switch.Level < sourceTraceLevel))
                {
                    STrace.DataBindingSource.Switch.Level = sourceTraceLevel;
                }
            }
            STrace.DataBindingSource.Listeners.Add(listener);
        }
        listener.Trace += callback;
    }

    public event Action<string> Trace;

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
        // The same text goes to the log and to the Trace subscribers before the buffer is cleared.
        string s = this.Text.ToString();
        Log.Debug(s);
        Volatile.Read(ref Trace)?.Invoke(s);
        this.Text.Clear();
    }
}
