/*
 * Process start and shutdown. Main sets the UI culture from RegistryHelper, creates the App (whose
 * constructor loads telemetry and logs a start event), runs the message loop, flushes telemetry,
 * and always releases AtlasLock in a finally block. At startup Sentry is initialised, and a
 * /RaiseException argument deliberately throws an exception.
 */
using System;
using System.Linq;
using System.Windows;
using Sentry;
using RENVETIX.ElsaTia.Backup.BackupEngine;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using StackTraceMode = Sentry.StackTraceMode;

namespace RENVETIX.ElsaTia.Backup
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App : Application
	{
		public App()
		{
			Common.Telemetry.AssemblyInitializer.Load();
			ITelemetry.TrackEvent("Backup Start", ("LicenseStatus", "unknown"));
		}

		[STAThread]
		public static void Main(string[] args)
		{
			try
			{
				// Set before the App and any windows are created.
				System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = RegistryHelper.DisplayCulture;
				var app = new App();
				app.InitializeComponent();
				app.Run();

				// Flush runs only after Run returns normally; an exception skips it but still
				// reaches the finally block.
				ITelemetry.Flush();
			}
			finally
			{
				AtlasLock.ReleaseLock();
			}
		}

		private void Application_Startup(object sender, StartupEventArgs e)
		{
			InitializeSentry();

			if (e.Args is not null)
			{
				// Matched after trimming and ignoring case, so " /raiseexception" also counts.
				var raiseException = e.Args.Any(x => x.Trim().Equals("/RaiseException", StringComparison.OrdinalIgnoreCase));
				if (raiseException) throw new Exception("As you like: your exception");
			}
		}

		private static void InitializeSentry()
		{
			// Called before the argument check, so an exception thrown below happens with Sentry
			// already initialised.
			SentrySdk.Init(options =>
				{
					options.Dsn = ApplicationConfiguration.GetKey("Sentry.URL.Windows");
					options.Debug = false;
					options.IsGlobalModeEnabled = true;
					options.AutoSessionTracking = true;
					options.StackTraceMode = StackTraceMode.Enhanced;
					options.DefaultTags.Add("Application", "Backup");
					options.Release = ApplicationInformation.VersionString;
					options.Environment = "release";
				}
			);
		}
	}
}
