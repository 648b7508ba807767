using System.Linq;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Concurrent;
using System.ComponentModel;
using NLog;
using NLog.Targets;
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;

#pragma warning disable S3884 // "EventHandler" instances should be passed the correct arguments

namespace RENVETIX.ElsaTia.Common.Diagnostics;

public static partial class LoggingHelper
{
    public sealed class LoggingConfigurationParameter : ConfigurationParameter
    {
        private const string DefaultLogLevel = "Info";

        public LoggingConfigurationParameter() : base("LogLevel", DefaultLogLevel) { }

        protected override string HelpInfo => "Valid values are: Trace, Debug, Info, Warn, Error, Fatal";

        public override string ValidatedValue(string value)
        {
            // Only the first letter decides, case-insensitively, so "warning" becomes "Warn";
            // anything unmatched, an empty string too, goes to UseDefaultValue.
            return FirstLetter(value) switch
            {
                "T" => "Trace",
                "D" => "Debug",
                "I" => DefaultLogLevel,
                "W" => "Warn",
                "E" => "Error",
                "F" => "Fatal",
                _ => UseDefaultValue(value),
            };
        }
    }

    public sealed class LoggingShortenOutputParameter : ConfigurationParameter
    {
        public LoggingShortenOutputParameter() : base("LoggingShortenOutput", "true") { }

        protected override string HelpInfo => "Valid values are: true, false";

        public override string ValidatedValue(string value)
        {
            // Any value starting with T or F is accepted, so "Tru" or "Foo" count as true or
            // false; an empty string goes to UseDefaultValue.
            return FirstLetter(value) switch
            {
                "T" => "true",
                "F" => "false",
                _ => UseDefaultValue(value),
            };
        }
    }

    /// <summary>
    /// Limited memory target with a bounded queue of log lines. Source: https://github.com/NLog/NLog/wiki/MemoryTarget
    /// </summary>
    [Target("LimitedMemory")]
    public sealed class LimitedMemoryTarget : TargetWithLayout
    {
        /// <summary>
        /// Capped at Limit entries. The oldest line is dropped first, and the queue has no locking
        /// of its own.
        /// </summary>
        private readonly Queue<string> LogLines;

        public LimitedMemoryTarget(int limit = 100)
        {
            LogLines = new Queue<string>();
            Limit = limit;
        }

        /// <summary>
        /// Looks the target up by LimitedMemoryTargetName, so this is null until SetupLogging has
        /// registered a memory target.
        /// </summary>
        public static LimitedMemoryTarget? Global => LogManager.Configuration.FindTargetByName(LimitedMemoryTargetName) as LimitedMemoryTarget;

        public event EventHandler<NewLogMessageEventArgs>? NewLogMessageEvent;

        /// <summary>
        /// Gets the logs.
        /// </summary>
        /// <value>The logs.</value>
        public IEnumerable<string> Logs => LogLines.ToList();

        /// <summary>
        /// Gets the log limit.
        /// </summary>
        /// <value>The maximum number of kept log lines.</value>
        [DefaultValue(100)]
        public int Limit { get; }

        /// <summary>
        /// Clears the logs.
        /// </summary>
        public void Clear()
        {
            LogLines.Clear();
        }

        /// <summary>
        /// Renders the logging event message and adds it to the internal queue of log messages.
        /// </summary>
        protected override void Write(LogEventInfo logEvent)
        {
            // Keeps only events from loggers whose names start with "RENVETIX.", whatever rules
            // route here.
            if (logEvent.LoggerName is null || !logEvent.LoggerName.StartsWith("RENVETIX.")) return;

            string renderedMessage = Layout.Render(logEvent);
            // The skip removes the marker and keeps only what follows.
            const string nlpOutputMarker = "nlp-output:↩";
            int nlpOutputIndex = renderedMessage.IndexOf(nlpOutputMarker, StringComparison.Ordinal);
            if (nlpOutputIndex >= 0)
                renderedMessage = renderedMessage[(nlpOutputIndex + nlpOutputMarker.Length)..];
            // Subscribers are raised before the line is queued, so a handler that throws stops the
            // line from being stored.
            NewLogMessageEvent?.Invoke(this, new(renderedMessage));
            LogLines.Enqueue(renderedMessage);
            // With limit 100, the 101st line removes the oldest one, so the count never stays
            // above Limit after a write.
            if (LogLines.Count > Limit)
            {
                LogLines.Dequeue();
            }
        }

        public class NewLogMessageEventArgs : EventArgs
        {
            public string Message { get; }
            internal NewLogMessageEventArgs(string message) => Message = message;
        }
    }
}
