using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    /// <summary>
    /// Base of the explorer windows: an object explorer browser over one tree type that reports its
    /// use and how long it stayed open under the keys of the derived explorer.
    /// </summary>
    public abstract class ObjectExplorerManager : ObjectExplorerBrowser
    {
        private readonly Stopwatch Duration = new Stopwatch();

        /// <summary>
        /// Creates the browser for the given tree type.
        /// </summary>
        protected ObjectExplorerManager(ProjectUiSession session, IUiService service, ObjectExplorerTreeType type)
            : base(session, service, type)
        {
            Loaded += OnManagerLoaded;
            Unloaded += OnManagerUnloaded;
        }

        /// <summary>
        /// Key of the event sent when the explorer is opened.
        /// </summary>
        protected abstract TelemetryKey FeatureTelemetryKey { get; }

        /// <summary>
        /// Key of the metric holding the minutes the explorer was open.
        /// </summary>
        protected abstract TelemetryKey DurationTelemetryKey { get; }

        private void OnManagerLoaded(object sender, RoutedEventArgs e)
        {
            Duration.Restart();
            Task.Run(() => RENVETIX.ElsaTia.Common.Telemetry.Telemetry.TrackEvent(FeatureTelemetryKey, (IDictionary<string, string>)null, (IDictionary<string, double>)null));
        }

        private void OnManagerUnloaded(object sender, RoutedEventArgs e)
        {
            Duration.Stop();
            RENVETIX.ElsaTia.Common.Telemetry.Telemetry.TrackMetric(DurationTelemetryKey, Duration.ElapsedMilliseconds / 60000.0, (IDictionary<string, string>)null);
        }
    }
}
