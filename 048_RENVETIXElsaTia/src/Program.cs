/*
 * Runs process startup. It records startup timing, starts JIT profiling, and hooks handling for
 * unhandled exceptions and assembly resolution. Only the process that wins the single-instance
 * check under a fixed name starts the WPF application, and ActivateFirstInstance passes arguments
 * from other instances to it. The winning instance must also take the backup/restore lock, then
 * shows a DPI-matched splash screen and runs StartupApplication, which configures logging, the
 * SQLite Entity Framework provider and telemetry before handing over to App. With a -restart
 * argument, a process that is not first retries every 100 ms for about 10 seconds, and the process
 * always ends through Environment.Exit(0).
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite.EF6;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using NLog;
using NLog.Config;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.BackupRestore;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;
using RENVETIX.ElsaTia.Common.EmbeddedWebServer;
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Data.Sqlite;
using RENVETIX.ElsaTia.Internals;
using RENVETIX.ElsaTia.Internals.Diagnostics;
using RENVETIX.ElsaTia.Mcp;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.SingleAppInstance;

namespace RENVETIX.ElsaTia;

public static class Program
{
	private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Shared with MainWindow, which times its own construction against this same timer.
    /// </summary>
    internal static readonly TelemetryApplicationStartupTimer StartupTimer = new TelemetryApplicationStartupTimer();

    /// <summary>
    /// Passed to SingleInstance, so every process using this name competes for one first-instance
    /// slot.
    /// </summary>
    private const string UniqueName = "Elsatia26_9B5E559CEC554050A92208E5E0B7076D";
    private const string USER32 = "user32.dll";
    private const string GDI32 = "gdi32.dll";

    [DllImport(USER32, SetLastError = true)]
    private static extern IntPtr GetDC(IntPtr hWnd);

    [DllImport(GDI32, SetLastError = true)]
    private static extern int GetDeviceCaps(IntPtr hDC, int nIndex);

    /// <summary>
    /// Index passed to GetDeviceCaps to read the horizontal pixels per logical inch.
    /// </summary>
    private const int LOGPIXELSX = 88;

    [DllImport(USER32)]
    private static extern bool ReleaseDC(IntPtr hWnd, IntPtr hDC);

    /// <summary>
    /// Static initialization runs before Main, so this Enter marks the earliest timed point.
    /// </summary>
    static Program() => StartupTimer.Enter(nameof(Program), "Program");

    // ReSharper disable once UnusedParameter.Global

    [STAThread]
    public static int Main(string[] args)
    {
        StartupTimer.Enter(nameof(Program), "Main");

        try
        {
            // enable JIT profiling to reduce startup time
            // see https://devblogs.microsoft.com/dotnet/jit-jit-jit-where-does-it-all-jit/
            try
            {
                // ProfileOptimization records which methods are JIT-compiled into a profile in
                // this folder, which must exist first. On later runs it compiles them ahead in the
                // background, and any failure here is ignored so startup continues without a
                // profile.
                var folderMulticoreJitRoot = FolderManager.Current.SpecialFolderATLASMulticoreJitRoot();
                Directory.CreateDirectory(folderMulticoreJitRoot);
                ProfileOptimization.SetProfileRoot(folderMulticoreJitRoot);
                ProfileOptimization.StartProfile("Main");
            }
            catch (Exception ex)
            {
                Contract.ParameterNotUsed(ex);
            }

            AppDomain.CurrentDomain.UnhandledException += UnhandledThreadException;
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            // Only an argument exactly equal to -restart, compared case-sensitively with null
            // entries skipped, turns on the retry loop.
            var restartOnFail = args != null && args.ExceptNulls().Any(arg => arg.Equals("-restart"));
            // Start of the ten-second retry window that is checked at the bottom of the loop.
            var startUnlockAppsError = DateTime.UtcNow;
            do
            {
                bool isFirstInstance = false;
                try
                {
                    // ActivateFirstInstance is the callback for arguments arriving from later
                    // processes; an exception here leaves isFirstInstance false, so this pass
                    // counts as not first.
                    isFirstInstance = SingleInstance.InitializeAsFirstInstance(UniqueName, args, ActivateFirstInstance);
                }
                catch (Exception)
                { }

                try
                {
                    if (isFirstInstance)
                    {
                        // Set before any window exists so that UI threads default to the
                        // configured display culture.
                        CultureInfo.DefaultThreadCurrentUICulture = GetDefaultCulture();
                        // The using scope is this if block, so the lock is held for the whole
                        // application run and released on the return or break below.
                        using var backupLock = AppLock.Acquire();
                        if (backupLock == null)
                        {
                            ShowBackupRunningWarning();
                            return 0;
                        }
                        new SplashScreen(GetSplashScreen()).Show(true);
                        StartupApplication();
                        // A completed run ends the loop even if -restart was given.
                        restartOnFail = false;
                        break;
                    }
                }
                finally
                {
                    // Runs on every pass, including ones that were not first, so each retry begins
                    // with the MCP host stopped and the single-instance registration cleaned up.
                    McpHttpHost.Stop();
                    SingleInstance.Cleanup();
                }

                if (restartOnFail)
                {
                    Thread.Sleep(100);
                    // For example, starting at t=0 the loop retries roughly every 0.1 s until more
                    // than 10 s have passed; then it ends and the process exits.
                    if ((DateTime.UtcNow - startUnlockAppsError).TotalSeconds > 10)
                    {
                        restartOnFail = false;
                    }
                }
            } while (restartOnFail);
        }
        finally
        {
            // The exit code is always 0, whichever path or exception leaves the try block, so the
            // return below is never reached.
            Environment.Exit(0);
        }

        return 0;
    }

    private static void ActivateFirstInstance(IReadOnlyList<string> args)
    {
        if (Application.Current is not App app) return;
        // Posted asynchronously to the UI dispatcher, so the callback does not wait for App to
        // process the arguments; nothing happens until an App exists.
        app.Dispatcher?.BeginInvoke(DispatcherPriority.Normal, new Func<IList<string>, bool>(app.SignalExternalCommandLineArgs), args);
    }

    // ReSharper disable once UnusedParameter.Local
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
    private static void StartupApplication()
    {
        StartupTimer.Enter(nameof(Program), "StartupApplication");
        // Logging is configured first so that later steps can log. The Entity Framework
        // configuration is set before any database context is used.
        LogConfiguration.SetupLogging();
        DbConfiguration.SetConfiguration(new DbConfig());
        ApplicationTelemetryInitializerService.Setup();

        StartupUiAction.AsyncLoadPlugins();
        // The returned array is discarded; referencing the types is what forces their assemblies
        // to load now, on the startup thread.
        GetAggressiveInitializationAssemblies();
        AssemblyInitializerAttribute.Activate();
        var startText = string.Format(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("\r\n\r\nStarting {0} - {2}@{1}"), ApplicationInformation.ProductNameWithVersion,
			Environment.UserDomainName,
			Environment.UserName);
        Log.Info(startText);

        // The embedded web server is started only when a global maintenance service is present.
        if (IMaintenanceService.Global != null)
        {
            OpenEmbeddedWebServer();
        }

        // Slower assemblies load on a pool thread while the rest of startup continues.
        Task.Run(() => GetAggressiveAsyncInitializationAssemblies());
        Common.Telemetry.AssemblyInitializer.Load();

        // Telemetry asks this provider for a library id when it needs one instead of storing a
        // fixed id.
        TelemetryProjectContext.CurrentProjectLibraryIdProvider = GetCurrentProjectLibraryIdForTelemetry;

        ITelemetry.TrackEvent("Application Startup",
            ("LicenseStatus", "unknown"));

        SendSystemInformation();

        StartupTimer.Completed(nameof(Program), "StartupApplication", RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("LowLevelInitialization"));

        App.StartupApplication();

        // Telemetry is flushed only after App.StartupApplication returns.
        ITelemetry.Flush();
    }

    private static Guid? GetCurrentProjectLibraryIdForTelemetry()
    {
        var appSession = ApplicationSession.Current;
        if (appSession == null) return null;
        var projectSessions = appSession.ProjectSessions.ToList();
        // An id is reported only when exactly one project session is open; with none, or with two
        // or more, the result is null.
        if (projectSessions.Count != 1) return null;
        return projectSessions[0].CurrentLibrary?.Uuid;
    }

    private static void SendSystemInformation()
    {
        // Each metric sends one value from the gatherer, some with a named property attached, for
        // example the processor count together with the CPU name.
        var systemInformationGatherer = new SystemInformationGatherer();
        ITelemetry.TrackMetric(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SystemInfo.TimeZoneUTCOffset"), systemInformationGatherer.TimeZoneOffset,
            (RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("TimeZone"), systemInformationGatherer.CurrentTimeZoneName));
        ITelemetry.TrackMetric(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SystemInfo.ProcessorCount"), systemInformationGatherer.ProcessorCount,
            (RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("CpuName"), systemInformationGatherer.CPU_Name));
        ITelemetry.TrackMetric(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SystemInfo.CPUCurrentSpeed"), systemInformationGatherer.CPU_CurrentSpeed);
        ITelemetry.TrackMetric(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SystemInfo.CPUMaximumSpeed"), systemInformationGatherer.CPU_MaxSpeed);
        ITelemetry.TrackMetric(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SystemInfo.TotalPhysicalMemory"), systemInformationGatherer.TotalPhysicalMemory);
        ITelemetry.TrackMetric(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SystemInfo.AvailablePhysicalMemory"), systemInformationGatherer.AvailablePhysicalMemory);
        ITelemetry.TrackMetric(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SystemInfo.TotalVirtualMemory"), systemInformationGatherer.TotalVirtualMemory);
        ITelemetry.TrackMetric(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SystemInfo.AvailableVirtualMemory"), systemInformationGatherer.AvailableVirtualMemory);
        ITelemetry.TrackMetric(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SystemInfo.PercentFreePhysicalMemory"), systemInformationGatherer.PercentFreePhysicalMemory);
        ITelemetry.TrackMetric(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SystemInfo.PercentFreeVirtualMemory"), systemInformationGatherer.PercentFreeVirualMemory);
        ITelemetry.TrackMetric(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SystemInfo.NumberVideoCards"), systemInformationGatherer.NrOfVideoCards, RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("Cards"), systemInformationGatherer.VideoCards);
        ITelemetry.TrackMetric(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SystemInfo.NumberMonitors"), systemInformationGatherer.NrOfScreens);
        // Sent as 1 when the gatherer reports a non-blank antivirus name and as 0 otherwise, with
        // the name attached as a property.
        ITelemetry.TrackMetric(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SystemInfo.InstalledAntivirus"), string.IsNullOrWhiteSpace(systemInformationGatherer.InstalledAntiVirus) ? 0 : 1,
          (RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("Name"), systemInformationGatherer.InstalledAntiVirus));
        ITelemetry.TrackMetric(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SystemInfo.LongPathSupported"), !systemInformationGatherer.LongPathSupported ? 1 : 0);
        // The metric value is always 1; the information is carried in the two culture properties.
        ITelemetry.TrackMetric(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SystemInfo.Culture"), 1,
          (RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("Name"), systemInformationGatherer.Culture),
          (RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("UiCulure"), systemInformationGatherer.UICulture));
    }

    private static void OpenEmbeddedWebServer()
    {
        // The server starts in the background, so ServerUrl stays null until it is ready.
        EmbeddedWebServer.StartInBackground();
        // The wait runs on a pool thread, polling every 100 ms, and the URL is logged and opened
        // only once it is known.
        Task.Run(() =>
        {
            // ReSharper disable once EmptyEmbeddedStatement
            while (EmbeddedWebServer.ServerUrl == null) { Task.Delay(TimeSpan.FromMilliseconds(100)).Wait(); } // wait for server to start
            Log.Info(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("Embedded server is running"));
            StartExternalApplication.OpenFileOrUrl(EmbeddedWebServer.ServerUrl, false);
        });
    }

    // ReSharper disable once UnusedMethodReturnValue.Local
    private static Assembly[] GetAggressiveInitializationAssemblies() =>
    new[]  // Keep it always init'ed
    {
    typeof(AtlasColor).Assembly,             // UiStringExtensions.UiString
    typeof(Model.BusinessModel.BusinessAction).Assembly, // PluginManager
    };

    /// <summary>
    /// Called only through Task.Run; as with the synchronous list, referencing the types is what
    /// loads their assemblies.
    /// </summary>
    private static Assembly[] GetAggressiveAsyncInitializationAssemblies() =>
    new[]  // Keep it always init'ed
    {
    typeof(ApplicationModules.DocumentViewers.Text.UiPlugin).Assembly, // Core required, but slow to initialize
    typeof(ApplicationModules.Common.UiPlugin).Assembly, // Core used often by many viewers
    typeof(Common.TextAnalysis.AssemblyInitializer).Assembly // Speed up first code coding
    };

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
    private static void UnhandledThreadException(object sender, UnhandledExceptionEventArgs e)
    {
        if (Application.Current.Dispatcher.CheckAccess())
        {
            App.CurrentDomain_UnhandledException(sender, e);
        }
        else
        {
            Application.Current.Dispatcher.Invoke(() => App.CurrentDomain_UnhandledException(sender, e));
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
    private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args) =>
    App.CurrentDomain_AssemblyResolve(sender, args);

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
    private static CultureInfo GetDefaultCulture() => RegistryHelper.DisplayCulture;

    /// <summary>
    /// Registers SQLite as both the ADO.NET factory and the EF6 provider factory under two
    /// invariant names, registers provider services under the plain name, and uses
    /// CustomConnectionFactory for connections built by convention.
    /// </summary>
    private class DbConfig : DbConfiguration
    {
        public DbConfig() : base()
        {
            SetDefaultConnectionFactory(new CustomConnectionFactory());
            SetProviderFactory(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("System.Data.SQLite"), System.Data.SQLite.SQLiteFactory.Instance);
            SetProviderFactory(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("System.Data.SQLite.EF6"), SQLiteProviderFactory.Instance);
            SetProviderServices(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("System.Data.SQLite"), (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
        }
    }

    /// <summary>
    /// Shown when the backup/restore lock cannot be taken; Main then returns without starting the
    /// UI.
    /// </summary>
    private static void ShowBackupRunningWarning()
    {
        MessageBox.Show(UiStringExtensions.UiString(I18N.UiStrings.Program_implement_should_App_name_will_DbConfig__ElsaTia_is_performing_a_backup_or_restore_operation〳Period〵〳Newline〵〳Newline〵Please_close), UiStringExtensions.UiString(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__ATLASti), MessageBoxButton.OK, MessageBoxImage.Warning);
    }

	/// <summary>
	/// Chooses a splash image from the screen's horizontal DPI and falls back to 96 when no device
	/// context is available.
	/// </summary>
	private static string GetSplashScreen()
	{
        var dpi = 96;
		var desktop = IntPtr.Zero;
		// GetDC with a zero handle returns the device context of the whole screen, which the
		// finally block must release.
		var displayReference = GetDC(desktop);
		if (displayReference != IntPtr.Zero)
        {
			try
			{
				dpi = GetDeviceCaps(displayReference, LOGPIXELSX);
			}
			finally
			{
				ReleaseDC(desktop, displayReference);
			}
		}
        // Any value that IsBetween rejects for the range 1 to 3000 is replaced by 96.
        if (!dpi.IsBetween(1, 3000)) dpi = 96;
		// The thresholds work out to 168 and 120 DPI. So 192 DPI gives the 200 image, 144 DPI
		// gives the 150 image, and 96 or 110 DPI gives the 100 image.
		if (dpi >= 96 * 1.75) return RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SplashScreen.200.png");
		if (dpi >= 96 * 1.25) return RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SplashScreen.150.png");
		return RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("SplashScreen.100.png");
	}
}
