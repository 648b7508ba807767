using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using NLog;




namespace RENVETIX.ElsaTia.Common.Licensing.Internal;




/// <summary>
///     Bridges .NET's internal trace sources (<strong>System.Net.Logging</strong>) to NLog. This can be used to log the
///     low-level network protocol.
/// </summary>
/// <remarks>
///     <para>
///         It currently works for all assemblies targeting .NET Framework 2.0 and higher (up to 4.5). It probably won't work
///         on
///         Mono.
///     </para>
///     <para>
///         You must <strong>dispose</strong> the logger instance or the log method for writing the log will never be
///         called.
///     </para>
///     <para>
///         You can create multiple instances. If you create multiple instances using the default contstructor and specifying
///         the NLog Logger, one instance will be created and the output will be sent to the requested loggers.
///     </para>
/// </remarks>
internal class SystemNetLogger : TraceListener
{
    // A global lock object
    static readonly object SyncLock = new();




    // The FieldInfo object pointing to .NET's private static field System.Net.Logging.s_LoggingEnabled
    static readonly FieldInfo? LoggingInitializedEnabled;




    // The SystemNetTraceSource object
    static readonly TraceSource? SystemNetTraceSource;




    // The global (singleton) instance
    static SystemNetLogger? Current;








    // The global SystemNetTraceSource.Switch.Level
    const SourceLevels LogLevel = SourceLevels.Information;




    /// <summary>
    /// Each Listener collects text until it is disposed; the last removal tears the bridge down.
    /// </summary>
    readonly List<Listener> Listeners = new();




    /// <summary>
    /// The previous value of s_LoggingEnabled, restored on teardown.
    /// </summary>
    readonly bool WasEnabled;




    /// <summary>
    /// The switch level before this instance raised it, restored on teardown.
    /// </summary>
    readonly SourceLevels OldLevel;




    readonly DecorativeTraceFilter[]? Filters;




    // Look up the required system types
    static SystemNetLogger()
    {
        // Look up required system types
        var loggingType = typeof(System.Net.Sockets.Socket).Assembly.GetType("System.Net.Logging");
        // Without the System.Net.Logging type every static stays null and the logger records
        // nothing.
        if (loggingType == null)
        {
            // What did you just compile this code with?? It's not gonna work.
            return;
        }




        // Look up required system fields
        var loggingInitializedEnabled = loggingType.GetField("s_LoggingEnabled",
            BindingFlags.GetField | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
        if (loggingInitializedEnabled != null)
        {
            LoggingInitializedEnabled = loggingInitializedEnabled;
        }




        // ReSharper disable once UnusedVariable
        var unlockSystemNetLogging = loggingType.GetProperty("On", BindingFlags.GetProperty | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
            ?.GetValue(null);




        var webTraceSource = loggingType.GetField("s_WebTraceSource", BindingFlags.GetField | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
        if (webTraceSource != null && webTraceSource.GetValue(null) is TraceSource source)
        {
            SystemNetTraceSource = source;
        }
    }




    /// <summary>
    ///     Gets the global <see cref="SystemNetLogger" /> instance which encapsulates .NET's internal log outputs.
    /// </summary>
    /// <returns>An instance.</returns>
    static SystemNetLogger GetCurrent()
    {
        // Only one bridge exists at a time; later callers share it until every listener is
        // disposed.
        lock (SyncLock)
        {
            if (Current == null)
            {
                // Create a new instance
                Current = new SystemNetLogger();
            }




            return Current;
        }
    }




    SystemNetLogger()
    {
        if (SystemNetTraceSource != null)
        {
            // Find the SystemNetTraceSource object at System.Net.Logging.s_WebTraceSource
            // and set its log level to LogLevel. If the current log level is higher than
            // LogLevel, override the higher level.
            var sourceSwitch = SystemNetTraceSource.Switch;
            OldLevel = sourceSwitch.Level;
            // The level is only raised, never lowered, and All is left untouched.
            if (sourceSwitch.Level != SourceLevels.All && sourceSwitch.Level < LogLevel)
            {
                sourceSwitch.Level = LogLevel;
            }




            // Every existing listener gets a filter at the old level, so raising the switch does
            // not flood those listeners.
            Filters = SystemNetTraceSource.Listeners.OfType<TraceListener>().Select(listener => new DecorativeTraceFilter(listener, OldLevel)).ToArray();
            // Added after the filters are wrapped, so this listener gets no filter of its own.
            SystemNetTraceSource.Listeners.Add(this);
        }




        // Find the System.Net.Logging.s_LoggingEnabled field and set it to true, so
        // that writing the log message is called.
        if (LoggingInitializedEnabled != null)
        {
            if (LoggingInitializedEnabled.GetValue(null) is bool enabled)
            {
                WasEnabled = enabled;
                LoggingInitializedEnabled.SetValue(null, true);
            }
        }
    }




    void DisposeInstance()
    {
        lock (SyncLock)
        {
            // A stale instance must not undo the state of a newer one.
            if (Current != this)
            {
                return;
            }




            SystemNetTraceSource?.Flush();
            // Restored in reverse order of setup: the flag, then the level, then the listener,
            // then the original filters.
            LoggingInitializedEnabled?.SetValue(null, WasEnabled);




            if (SystemNetTraceSource != null)
            {
                SystemNetTraceSource.Switch.Level = OldLevel;
                SystemNetTraceSource.Listeners.Remove(this);




                if (Filters != null)
                {
                    foreach (var filter in Filters)
                    {
                        filter.Revert();
                    }
                }
            }




            Current = null;
        }
    }




    public override void Write(string? message)
    {
        if (message == null)
        {
            return;
        }




        lock (Listeners)
        {
            foreach (var listener in Listeners)
            {
                listener.Write(message);
            }
        }
    }




    public override void WriteLine(string? message)
    {
        if (message == null)
        {
            return;
        }




        lock (Listeners)
        {
            foreach (var listener in Listeners)
            {
                listener.Write(message);
                // A newline is written after each line, because Listener.Write adds none.
                listener.Write("\n");
            }
        }
    }




    IDisposable CreateListener(Action<string> emitAction)
    {
        lock (Listeners)
        {
            var listener = new Listener(this, emitAction);
            Listeners.Add(listener);
            return listener;
        }
    }




    void RemoveListener(Listener listener)
    {
        bool last;
        lock (Listeners)
        {
            Listeners.Remove(listener);
            last = Listeners.Count == 0;
        }

        // When the last listener goes, the hooks into System.Net are removed.
        if (last)
        {
            DisposeInstance();
        }
    }








    // A TraceFilter that wraps a given filter. If an instance of this class is
    // set at the TraceListener's Filter attribute, it calls
    // the contained filter's ShouldTrace method.
    class DecorativeTraceFilter : EventTypeFilter
    {
        readonly TraceFilter? InnerFilter;








        readonly TraceListener MyListener;




        /// <summary>
        /// Takes the place of the listener's filter, keeping the old one so Revert can restore it.
        /// </summary>
        public DecorativeTraceFilter(TraceListener listener, SourceLevels level) : base(level)
        {
            MyListener = listener;
            if (listener.Filter != null)
            {
                InnerFilter = listener.Filter;
            }




            listener.Filter = this;
        }




        public override bool ShouldTrace(TraceEventCache? cache, string source, TraceEventType eventType,
            int id, string? formatOrMessage, object?[]? args, object? data1, object?[]? data)
        {
            // A message passes only when it meets both the old level and the original filter; with
            // no original filter, the level alone decides.
            return base.ShouldTrace(cache, source, eventType, id, formatOrMessage, args, data1, data) &&
                   (InnerFilter?.ShouldTrace(cache, source, eventType, id, formatOrMessage, args, data1, data) ?? true);
        }








        public void Revert()
        {
            if (MyListener != null)
            {
                MyListener.Filter = InnerFilter;
            }
        }
    }




    class Listener : IDisposable
    {
        readonly Action<string> EmitAction;
        readonly SystemNetLogger Owner;








        readonly StringBuilder StringBuilder = new();




        public Listener(SystemNetLogger owner, Action<string> emitAction)
        {
            Owner = owner;
            EmitAction = emitAction;
        }




        public void Write(string message)
        {
            lock (StringBuilder)
            {
                StringBuilder.Append(message);
            }
        }








        /// <summary>
        /// The buffered text is emitted once on dispose; nothing is written to the log before that.
        /// </summary>
        public void Dispose()
        {
            string loggedText;
            lock (StringBuilder)
            {
                loggedText = StringBuilder.ToString();
            }




            EmitAction?.Invoke(loggedText);
            Owner.RemoveListener(this);
        }
    }








    /// <summary>
    /// The network trace written while the returned object is alive is logged as a single block
    /// when it is disposed.
    /// </summary>
    public static IDisposable CreateLogger(Logger logger)
    {
        return GetCurrent().CreateListener(txt =>
            DiagnosticLogger.WriteMessage(logger, "============================== NETWORK LOG START ==============================\n" + txt + "\n=============================== NETWORK LOG END ==============================="));
    }
}
