/*
 * Captures the framework's internal System.Net trace output and writes it to NLog loggers. It
 * finds the internal web trace source and logging flag by reflection. It raises the trace level,
 * wraps the filters of the existing listeners so their output does not change, and adds itself as
 * a listener. One shared instance is created on the first CreateLogger call. It copies every trace
 * message into the buffer of each open Listener. When a listener is disposed, it sends its buffer
 * between banner lines to its logger. When the last listener is removed, the level, filters, flag
 * and listener list are restored.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using NLog;

namespace RENVETIX.ElsaTia.Common.Licensing.Internal
{
    internal class SystemNetLogger : TraceListener
    {
        #region static

        /// <summary>
        /// Placed in front of a listener that was already attached, so that raising the switch
        /// level does not give that listener more events. It installs itself in its constructor,
        /// and Revert puts the original filter back.
        /// </summary>
        private class DecorativeTraceFilter : EventTypeFilter
        {
            private readonly TraceListener Listener;
            private readonly TraceFilter InnerFilter;

            public DecorativeTraceFilter(TraceListener listener, SourceLevels level)
                : base(level)
            {
                Listener = listener;
                InnerFilter = listener.Filter;
                listener.Filter = this;
            }

            /// <summary>
            /// An event passes only if it meets the old level and the original filter, if there is
            /// one, also accepts it.
            /// </summary>
            public override bool ShouldTrace(TraceEventCache cache, string source, TraceEventType eventType, int id, string formatOrMessage, object[] args, object data1, object[] data)
            {
                if (base.ShouldTrace(cache, source, eventType, id, formatOrMessage, args, data1, data))
                    return InnerFilter == null || InnerFilter.ShouldTrace(cache, source, eventType, id, formatOrMessage, args, data1, data);

                return false;
            }

            public void Revert()
            {
                Listener.Filter = InnerFilter;
            }
        }

        private const SourceLevels LogLevel = SourceLevels.Information;

        private static readonly FieldInfo LoggingInitializedEnabled;
        private static readonly TraceSource SystemNetTraceSource;
        private static readonly Object SyncLock;
        private static SystemNetLogger Current;

        /// <summary>
        /// If the internal type or its members cannot be found, the fields stay null and a logger
        /// instance changes nothing.
        /// </summary>
        static SystemNetLogger()
        {
            SyncLock = new object();

            var type = typeof(System.Net.Sockets.Socket).Assembly.GetType("System.Net.Logging");

            LoggingInitializedEnabled = type?.GetField("s_LoggingEnabled", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.GetField);
            type?.GetProperty("On", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.GetProperty)?.GetValue(null, null);

            SystemNetTraceSource = type?.GetField("s_WebTraceSource", BindingFlags.GetField | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static)
                ?.GetValue(null) as TraceSource;
        }

        /// <summary>
        /// Creates the instance lazily under SyncLock. All concurrent loggers share the same
        /// instance until its last listener is removed.
        /// </summary>
        private static SystemNetLogger GetCurrent()
        {
            lock (SyncLock)
            {
                if (Current == null)
                    Current = new SystemNetLogger();

                return Current;
            }
        }

        #endregion

        #region instance

        private readonly List<Listener> Listeners = new List<Listener>();
        private readonly Boolean WasEnabled;
        private readonly SourceLevels OldLevel;
        private readonly DecorativeTraceFilter[] Filters;

        private SystemNetLogger()
        {
            if (SystemNetTraceSource != null)
            {
                var ts = SystemNetTraceSource.Switch;
                OldLevel = ts.Level;
                // SourceLevels.All is -1, so the less-than check alone would lower it. For
                // example, Warning (7) is raised to Information (15), while Verbose (31) is left
                // as it is.
                if (ts.Level != SourceLevels.All && ts.Level < LogLevel)
                    ts.Level = LogLevel;

                // Each filter keeps the old level, so listeners that were already attached still
                // see only what they saw before.
                Filters = SystemNetTraceSource.Listeners.OfType<TraceListener>().Select(listener => new DecorativeTraceFilter(listener, OldLevel)).ToArray();

                // This listener is added after the filters are built, so it is not wrapped and
                // receives everything at the raised level.
                SystemNetTraceSource.Listeners.Add(this);
            }

            if (LoggingInitializedEnabled != null)
            {
                // The old value is saved so that DisposeInstance can restore it.
                WasEnabled = (Boolean) LoggingInitializedEnabled.GetValue(null);
                LoggingInitializedEnabled.SetValue(null, true);
            }
        }

        private void DisposeInstance()
        {
            lock (SyncLock)
            {
                // Does nothing if a newer instance has replaced this one.
                if (Current != this)
                    return;

                SystemNetTraceSource?.Flush();
                LoggingInitializedEnabled?.SetValue(null, WasEnabled);

                if (SystemNetTraceSource != null)
                {
                    SystemNetTraceSource.Switch.Level = OldLevel;
                    SystemNetTraceSource.Listeners.Remove(this);
                    foreach (var filter in Filters)
                    {
                        filter.Revert();
                    }
                }

                Current = null;
            }
        }

        /// <summary>
        /// Every open Listener gets every message, whichever caller caused the traffic.
        /// </summary>
        public override void Write(String message)
        {
            lock (Listeners)
            {
                foreach (var l in Listeners)
                    l.Write(message);
            }
        }

        /// <summary>
        /// Like Write, this iterates while holding the Listeners lock.
        /// </summary>
        public override void WriteLine(String message)
        {
            lock (Listeners)
            {
                foreach (var l in Listeners)
                {
                    l.Write(message);
                    l.Write("\n");
                }
            }
        }

        /// <summary>
        /// The caller must dispose the returned handle. Disposing it emits the buffered text and
        /// unregisters it.
        /// </summary>
        private IDisposable CreateListener(Action<String> emitAction)
        {
            lock (Listeners)
            {
                var listener = new Listener(this, emitAction);
                Listeners.Add(listener);

                return listener;
            }
        }

        private void RemoveListener(Listener listener)
        {
            Boolean last;
            lock (Listeners)
            {
                Listeners.Remove(listener);
                last = Listeners.Count == 0;
            }

            // Torn down outside the lock, as the flush waits for a tracing thread that waits for it.
            if (last)
                DisposeInstance();
        }

        /// <summary>
        /// Wrap network calls in a using block with the result. When it is disposed, everything
        /// traced meanwhile is logged as one block between banner lines, even if nothing was
        /// traced.
        /// </summary>
        public static IDisposable CreateLogger(Logger logger)
        {
            return GetCurrent().CreateListener(txt => DiagnosticLogger.WriteMessage(logger,
                "============================== NETWORK LOG START ==============================\n" + txt + "\n=============================== NETWORK LOG END ==============================="));
        }

        private class Listener : IDisposable
        {
            private readonly Action<String> EmitAction;
            private readonly SystemNetLogger Owner;
            private readonly StringBuilder StringBuilder = new StringBuilder();

            public Listener(SystemNetLogger owner, Action<String> emitAction)
            {
                Owner = owner;
                EmitAction = emitAction;
            }

            public void Write(String message)
            {
                lock (StringBuilder)
                {
                    StringBuilder.Append(message);
                }
            }

            /// <summary>
            /// Copies the buffer under its lock and emits outside the lock. It unregisters last,
            /// which may tear down the shared instance.
            /// </summary>
            public void Dispose()
            {
                String json;

                lock (StringBuilder)
                {
                    json = StringBuilder.ToString();
                }

                EmitAction?.Invoke(json);

                Owner.RemoveListener(this);
            }
        }

        #endregion
    }
}
