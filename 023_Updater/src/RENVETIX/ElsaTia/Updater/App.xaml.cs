/*
 * Starts the updater. Main sets the default UI culture from RegistryHelper.DisplayCulture. It
 * throws a test exception when any argument, after trimming, equals /RaiseException in any letter
 * case. Otherwise it builds the App, whose constructor loads telemetry and records a start event,
 * then runs the WPF message loop and flushes telemetry once the loop ends.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using System;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace RENVETIX.ElsaTia.Updater
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            Common.Telemetry.AssemblyInitializer.Load();
            ITelemetry.TrackEvent("Updater.Start", ("LicenseStatus", "unknown"));
        }
        [STAThread]
        public static void Main(string[] args)
        {
            CultureInfo.DefaultThreadCurrentUICulture = RegistryHelper.DisplayCulture;

            if (args != null)
            {
                if (args.Any(arg => arg.Trim().Equals("/RaiseException".NlsNeutral(), StringComparison.OrdinalIgnoreCase)))
                {
                    // this just raises a dummy exception to ensure we have exception reporting working
                    throw new Exception("As you like: your exception".NlsNeutral());
                }
            }

            App app = new App();
            app.InitializeComponent();
            app.Run();

            // Reached only when Run returns normally, not when a command ends the process with
            // Environment.Exit.
            ITelemetry.Flush();
        }
    }
}
