using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common.Diagnostics.Startup;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Core.Diagnostics;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.Internals.Diagnostics {
  /// <summary>
  /// A class for telemetry open project startup timer.
  /// </summary>
  internal class TelemetryOpenProjectStartupTimer : TelemetryStartupTimer, ISessionStartupTimer {
    /// <summary>
    /// The plugins.
    /// </summary>
    private readonly List<Tuple<int, string>> Plugins = new List<Tuple<int, string>>();
    /// <summary>
    /// A value indicating whether the dialogs were already shown.
    /// </summary>
    public bool DialogsWereShown { get; set; }

    /// <summary>
    /// Called when the project UI session switched.
    /// </summary>
    /// <param name="session">The UI session.</param>
    public void RegisterForCompleted(ProjectUiSession session) {
      if (session == null) { return; }
      // Each of these callbacks is queued at a different dispatcher priority. Recording their
      // completion shows how far the project UI got at each priority level.
      session.Dispatcher.InvokeAsync(() => Completed(nameof(ProjectUiSession), nameof(Dispatcher), nameof(DispatcherPriority.Normal)), DispatcherPriority.Normal);
      session.Dispatcher.InvokeAsync(() => Completed(nameof(ProjectUiSession), nameof(Dispatcher), nameof(DispatcherPriority.DataBind)), DispatcherPriority.DataBind);
      session.Dispatcher.InvokeAsync(() => Completed(nameof(ProjectUiSession), nameof(Dispatcher), nameof(DispatcherPriority.Render)), DispatcherPriority.Render);
      session.Dispatcher.InvokeAsync(() => Completed(nameof(ProjectUiSession), nameof(Dispatcher), nameof(DispatcherPriority.Loaded)), DispatcherPriority.Loaded);
      session.Dispatcher.InvokeAsync(() => Completed(nameof(ProjectUiSession), nameof(Dispatcher), nameof(DispatcherPriority.Input)), DispatcherPriority.Input);
      session.Dispatcher.InvokeAsync(() => Completed(nameof(ProjectUiSession), nameof(Dispatcher), nameof(DispatcherPriority.Background)), DispatcherPriority.Background);
      session.Dispatcher.InvokeAsync(() => Completed(nameof(ProjectUiSession), nameof(Dispatcher), nameof(DispatcherPriority.ApplicationIdle)), DispatcherPriority.ApplicationIdle);
      // This is queued last at ApplicationIdle, behind the ApplicationIdle marker, so the entries
      // it collects include every callback queued before it.
      session.Dispatcher.InvokeAsync(() => StartupCompleted(session), DispatcherPriority.ApplicationIdle);
    }

    /// <summary>
    /// Notifies that the startup is completed.
    /// </summary>
    /// <param name="session">The project session.</param>
    public void StartupCompleted(ProjectSession session) {
      // Once dialogs have been shown, the timings no longer reflect an unattended open, so nothing
      // is stored or sent.
      if (!DialogsWereShown) {
        if (session != null) {
          // The entries are stored on the session only when a session is given, but telemetry is
          // sent either way.
          session.CustomProperties[StartupTimerEntry.OpenProjectEntriesPropertyKey] = GetEntries();
          session.CustomProperties[PluginTimerEntry.OpenProjectEntriesPropertyKey] = Plugins.Select(t => new PluginTimerEntry(t.Item2, t.Item1)).ToArray();
        }

        _ = Task.Run(SendTelemetry);
      }
    }

    /// <summary>
    /// Gets the name of the telemetry type.
    /// </summary>
    public override string TelemetryTypeName => "Project";

    /// <summary>
    /// Gets the telemetry name.
    /// </summary>
    /// <param name="entry">The entry.</param>
    /// <returns>The telemetry name.</returns>
    protected override string GetTelemetryName(LogEntry entry) {
      return "Open";
    }

    /// <summary>
    /// Logs the completion of the specified plugin.
    /// </summary>
    /// <param name="plugin">The plugin.</param>
    /// <param name="millisecondsDuration">The milliseconds duration.</param>
    public void PluginInitialized(IPlugin plugin, double millisecondsDuration) {
      // Durations are rounded to whole milliseconds. For example, 12.5 becomes 12 and 13.5 becomes
      // 14, because Math.Round rounds halves to even. A null plugin is stored with a null name.
      Plugins.Add(new Tuple<int, string>((int)Math.Round(millisecondsDuration), plugin?.GetType()?.FullName));
    }
  }
}
