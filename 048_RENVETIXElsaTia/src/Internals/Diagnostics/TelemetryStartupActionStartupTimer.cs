using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.ApplicationModules.Common.Diagnostics.Startup;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Diagnostics;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Internals.Diagnostics {
  /// <summary>
  /// A class for telemetry startup action startup timer.
  /// </summary>
  internal class TelemetryStartupActionStartupTimer : StartupTimer, IStartupActionStartupTimer {
    #region Current
    /// <summary>
    /// Gets the current instance of the TelemetryStartupActionStartupTimer class.
    /// </summary>
    public static TelemetryStartupActionStartupTimer Current { get; private set; }
    /// <summary>
    /// Gets the current instance of the TelemetryStartupActionStartupTimer class.
    /// </summary>
    /// <returns>The current instance of the TelemetryStartupActionStartupTimer class.</returns>
    public static TelemetryStartupActionStartupTimer GetCurrent() {
      // The instance is created lazily and without locking, so concurrent first calls could each
      // create one.
      if (Current == null) {
        Current = new TelemetryStartupActionStartupTimer();
      }
      return Current;
    }
    #endregion Current

    /// <summary>
    /// The entries.
    /// </summary>
    private readonly List<LogEntry> Entries = new List<LogEntry>();

    /// <summary>
    /// The plugins.
    /// </summary>
    private readonly List<Tuple<int, string>> Plugins = new List<Tuple<int, string>>();

    /// <summary>
    /// Called when a new log event occurs.
    /// </summary>
    /// <param name="prefix">The prefix.</param>
    /// <param name="txt">The text.</param>
    /// <param name="now">The current date and time.</param>
    /// <param name="millisecondsSinceFirstEvent">The milliseconds since the first event.</param>
    /// <param name="millisecondsSinceLastEvent">The milliseconds since the last event.</param>
    protected override void Log(string prefix, string txt, DateTimeOffset now, double millisecondsSinceFirstEvent, double millisecondsSinceLastEvent) {
      // This timer keeps its own entry list rather than the base telemetry one, because it derives
      // from StartupTimer directly.
      Entries.Add(new LogEntry(prefix, txt, now, millisecondsSinceFirstEvent, millisecondsSinceLastEvent));
    }

    /// <summary>
    /// Logs the completion of the specified plugin.
    /// </summary>
    /// <param name="plugin">The plugin.</param>
    /// <param name="millisecondsDuration">The milliseconds duration.</param>
    public void PluginInitialized(IPlugin plugin, double millisecondsDuration) {
      Plugins.Add(new Tuple<int, string>((int)Math.Round(millisecondsDuration), plugin?.GetType()?.FullName));
    }

    /// <summary>
    /// Called when the startup is completed.
    /// </summary>
    internal void StartupCompleted() {
      // Results are published to static fields before sending, so any later startup overwrites
      // what an earlier one stored.
      StartupTimerEntry.StartupActionEntries = Entries.Select(t => new StartupTimerEntry(t.Prefix, t.Text, (int)MathExtensions.Round(t.MillisecondsSinceFirstEvent), (int)MathExtensions.Round(t.MillisecondsSinceLastEvent))).ToArray();
      PluginTimerEntry.Entries = Plugins.Select(t => new PluginTimerEntry(t.Item2, t.Item1)).ToArray();
      _ = Task.Run(SendTelemetry);
    }

    /// <summary>
    /// Sends telemetry.
    /// </summary>
    public void SendTelemetry() {
      // The list is read on a background task while Log may still append to it, since nothing here
      // synchronizes access.
      foreach (var entry in Entries) {
        var text = (entry.Text ?? String.Empty).Trim();
        // Entries whose text is blank after trimming are dropped.
        if (text.Length == 0) { continue; }

        var prefix = (entry.Prefix ?? String.Empty).Trim();

        // A single trailing colon is stripped from the prefix, then the prefix is appended after a
        // dot. For example, text "Load" with prefix "Init:" is sent as "Load.Init".
        if (prefix.Length != 0 && prefix[prefix.Length - 1] == ':') { prefix = prefix.Substring(0, prefix.Length - 1); }
        if (prefix.Length != 0) { text += $".{prefix}"; }

        // The start time is taken back from the timestamp by the elapsed time since the first
        // event, so each dependency spans from the first event to this one. For example, a
        // timestamp of 10:00:05.000 with 5000 ms elapsed starts at 10:00:00.000.
        ITelemetry.TrackDependency(TelemetryApplicationStartupTimer.StartupApp, "StartupAction", text, entry.TimeStamp.AddMilliseconds(-entry.MillisecondsSinceFirstEvent), TimeSpan.FromMilliseconds(entry.MillisecondsSinceFirstEvent), true);
      }
    }

    /// <summary>
    /// A log entry.
    /// </summary>
    private struct LogEntry {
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
