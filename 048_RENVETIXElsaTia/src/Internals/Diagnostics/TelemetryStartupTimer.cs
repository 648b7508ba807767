using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Diagnostics.Startup;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;

namespace RENVETIX.ElsaTia.Internals.Diagnostics {
  /// <summary>
  /// A base class for telemetry startup timers.
  /// </summary>
  internal abstract class TelemetryStartupTimer : StartupTimer {
    /// <summary>
    /// The entries.
    /// </summary>
    private readonly List<LogEntry> Entries = new List<LogEntry>();

    /// <summary>
    /// Gets the name of the telemetry type.
    /// </summary>
    public abstract string TelemetryTypeName { get; }

    /// <summary>
    /// Gets the telemetry name.
    /// </summary>
    /// <param name="entry">The entry.</param>
    /// <returns>The telemetry name.</returns>
    protected abstract string GetTelemetryName(LogEntry entry);

    /// <summary>
    /// Called when a new log event occurs.
    /// </summary>
    /// <param name="prefix">The prefix.</param>
    /// <param name="txt">The text.</param>
    /// <param name="now">The current date and time.</param>
    /// <param name="millisecondsSinceFirstEvent">The milliseconds since the first event.</param>
    /// <param name="millisecondsSinceLastEvent">The milliseconds since the last event.</param>
    protected override void Log(string prefix, string txt, DateTimeOffset now, double millisecondsSinceFirstEvent, double millisecondsSinceLastEvent) {
      // Log only appends. Entries are kept for the lifetime of the timer and are never cleared, so
      // calling SendTelemetry twice reports every entry twice.
      Entries.Add(new LogEntry(prefix, txt, now, millisecondsSinceFirstEvent, millisecondsSinceLastEvent));
    }

    /// <summary>
    /// Gets the entries.
    /// </summary>
    /// <returns>An array of StartupTimerEntry objects.</returns>
    public StartupTimerEntry[] GetEntries() {
      // The elapsed times are converted to whole milliseconds for the stored entries, while
      // telemetry keeps the unrounded doubles.
      return Entries.Select(t => new StartupTimerEntry(t.Prefix, t.Text, (int)MathExtensions.Round(t.MillisecondsSinceFirstEvent), (int)MathExtensions.Round(t.MillisecondsSinceLastEvent))).ToArray();
    }

    /// <summary>
    /// Sends telemetry.
    /// </summary>
    public void SendTelemetry() {
      foreach (var entry in Entries) {
        var name = GetTelemetryName(entry);
        var data = GetTelemetryData(entry);
        // A derived class can leave an entry out by returning null for either the name or the
        // data.
        if (name == null || data == null) { continue; }
        // The dependency is backdated by the time since the first event, so its duration covers
        // the whole span from startup to this entry.
        ITelemetry.TrackDependency(TelemetryTypeName, name, data, entry.TimeStamp.AddMilliseconds(-entry.MillisecondsSinceFirstEvent), TimeSpan.FromMilliseconds(entry.MillisecondsSinceFirstEvent), true);
      }
    }

    /// <summary>
    /// Gets the telemetry data based on the given log entry.
    /// </summary>
    /// <param name="entry">The log entry.</param>
    /// <returns>The telemetry data.</returns>
    protected virtual string GetTelemetryData(LogEntry entry) {
      // Blank text means the entry is skipped. A prefix ending in a colon loses that colon before
      // being appended after a dot, so "Open" with prefix "Plugins:" gives "Open.Plugins".
      var text = (entry.Text ?? String.Empty).Trim();
      if (text.Length == 0) { return null; }
      var prefix = (entry.Prefix ?? String.Empty).Trim();
      if (prefix.Length != 0 && prefix[prefix.Length - 1] == ':') { prefix = prefix[..^1]; }
      if (prefix.Length != 0) { text += $".{prefix}"; }
      return text;
    }

    /// <summary>
    /// A struct representing a log entry.
    /// </summary>
    protected struct LogEntry {
      /// <summary>
      /// Gets the prefix.
      /// </summary>
      public string Prefix { get; }
      /// <summary>
      /// Gets the text.
      /// </summary>
      public string Text { get; }
      /// <summary>
      /// Gets the time stamp.
      /// </summary>
      public DateTimeOffset TimeStamp { get; }
      /// <summary>
      /// Gets the milliseconds since first event.
      /// </summary>
      public double MillisecondsSinceFirstEvent { get; }
      /// <summary>
      /// Gets the milliseconds since last event.
      /// </summary>
      public double MillisecondsSinceLastEvent { get; }
      /// <summary>
      /// Initializes a new instance of the LogEntry struct.
      /// </summary>
      /// <param name="prefix">The prefix.</param>
      /// <param name="text">The text.</param>
      /// <param name="timeStamp">The time stamp.</param>
      /// <param name="millisecondsSinceFirstEvent">The milliseconds since first event.</param>
      /// <param name="millisecondsSinceLastEvent">The milliseconds since last event.</param>
      public LogEntry(string prefix, string text, DateTimeOffset timeStamp, double millisecondsSinceFirstEvent, double millisecondsSinceLastEvent) {
        Prefix = prefix;
        Text = text;
        TimeStamp = timeStamp;
        MillisecondsSinceFirstEvent = millisecondsSinceFirstEvent;
        MillisecondsSinceLastEvent = millisecondsSinceLastEvent;
      }
    }
  }
}
