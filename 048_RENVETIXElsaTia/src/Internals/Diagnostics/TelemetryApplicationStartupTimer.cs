using System.Threading.Tasks;
using RENVETIX.ElsaTia.ApplicationModules.Common.Diagnostics.Startup;

namespace RENVETIX.ElsaTia.Internals.Diagnostics {
  /// <summary>
  /// A class for telemetry application startup timer.
  /// </summary>
  internal class TelemetryApplicationStartupTimer : TelemetryStartupTimer {
    /// <summary>
    /// The name of the startup application.
    /// </summary>
    public static readonly string StartupApp = nameof(StartupApp);

    /// <summary>
    /// A flag that indicates whether the window is shown.
    /// </summary>
    private bool IsWindowShown = false;

    /// <summary>
    /// Called before the main window is shown.
    /// </summary>
    public void OnBeforeShowMainWindow() {
      // Without this flag, StartupCompleted sends nothing, so a startup that never shows the main
      // window produces no application telemetry.
      IsWindowShown = true;
    }

    /// <summary>
    /// Notifies that the startup has been completed.
    /// </summary>
    public void StartupCompleted() {
      if (IsWindowShown) {
        // The entries are published before the background send starts, and the startup action
        // timer is finished only after the application timer has completed. If the window was
        // never shown, the startup action timer is never completed from here.
        StartupTimerEntry.ApplicationEntries = GetEntries();
        _ = Task.Run(SendTelemetry);
        TelemetryStartupActionStartupTimer.Current?.StartupCompleted();
      }
    }

    /// <summary>
    /// Gets the name of the telemetry type.
    /// </summary>
    public override string TelemetryTypeName => StartupApp;

    /// <summary>
    /// Gets the name of the telemetry.
    /// </summary>
    /// <param name="entry">The log entry.</param>
    /// <returns>The name of the telemetry.</returns>
    protected override string GetTelemetryName(LogEntry entry) {
      // Every entry is sent under the same name, and the data text tells entries apart.
      return "App";
    }
  }
}
