using System;
using System.IO;
using System.Windows.Input;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Diagnostics.SystemInformation
{
	/// <summary>
	/// Gathers a <see cref="SystemReportBundle"/>, stores it as a file in its own temp folder and
	/// removes that folder again in <see cref="CleanUp"/>.
	/// </summary>
	public class SystemReportBundleHelper : ISystemReport
	{
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		private readonly bool reuseBundle;
		private DirectoryInfo tempFolder;
		private FileInfo bundleFile;

		/// <summary>
		/// Each call of <see cref="GetSystemReportFile"/> gathers a fresh report.
		/// </summary>
		public SystemReportBundleHelper() : this(false)
		{
		}

		/// <param name="reuseBundle">When true, a report already gathered (by
		/// <see cref="PrepareReportBundle"/> or <see cref="OpenExplorerOnBundle"/>) is handed out
		/// again instead of gathering a new one.</param>
		public SystemReportBundleHelper(bool reuseBundle)
		{
			this.reuseBundle = reuseBundle;
			ReportId = Guid.NewGuid();
		}

		/// <summary>
		/// Lets the common code create system reports through <see cref="SystemReportFactory"/>.
		/// </summary>
		public static void Initialize()
		{
			SystemReportFactory.SetFactory(() => new SystemReportBundleHelper());
		}

		/// <summary>
		/// The id of the reports this helper gathers.
		/// </summary>
		public Guid ReportId { get; }

		/// <summary>
		/// The last gathered bundle, or null when none has been gathered yet.
		/// </summary>
		public SystemReportBundle SystemReportBundle { get; private set; }

		/// <summary>
		/// Gathers the report (with a wait cursor) so that the later calls hand it out.
		/// </summary>
		public void PrepareReportBundle(IUiService uiService, string progressMessage, string description = null)
		{
			Mouse.OverrideCursor = Cursors.Wait;
			try
			{
				if (uiService != null && !string.IsNullOrEmpty(progressMessage))
					uiService.Notify(progressMessage.UiString());
				GetSystemReportFile(description);
			}
			finally
			{
				Mouse.OverrideCursor = null;
			}
		}

		/// <summary>
		/// Gathers the report and stores the bundle; returns the bundle file or null when it could
		/// not be written.
		/// </summary>
		public FileInfo GetSystemReportFile(string description = null)
		{
			if (reuseBundle && SystemReportBundle != null && bundleFile != null && bundleFile.Exists)
				return bundleFile;

			SystemReportBundle = new SystemReportBundle(ReportId, description);
			bundleFile = SystemReportBundle.StoreBundle(GetTempFolder()?.FullName);
			return bundleFile;
		}

		/// <summary>
		/// Returns the plain report text.
		/// </summary>
		public string GetCompactReport()
		{
			SystemReportBundle ??= new SystemReportBundle(ReportId, null);
			return SystemReportBundle.SystemReportText;
		}

		/// <summary>
		/// Stores the bundle (if not yet done) and opens it in the default application.
		/// </summary>
		public bool OpenTempBundle()
		{
			FileInfo file = bundleFile is { Exists: true } ? bundleFile : GetSystemReportFile();
			return file != null && StartExternalApplication.OpenFileOrUrl(file.FullName, false);
		}

		/// <summary>
		/// Stores the bundle (if not yet done) and shows it selected in Explorer.
		/// </summary>
		public void OpenExplorerOnBundle()
		{
			FileInfo file = bundleFile is { Exists: true } ? bundleFile : GetSystemReportFile();
			if (file == null)
				return;

			StartExternalApplication.OpenApplication(
				"EXPLORER.EXE".NlsNeutral(),
				string.Format("/select, \"{0}\"".NlsNeutral(), file.FullName));
		}

		/// <summary>
		/// Deletes the temp folder with the stored bundle. The gathered
		/// <see cref="SystemReportBundle"/> stays usable.
		/// </summary>
		public void CleanUp()
		{
			try
			{
				if (tempFolder != null && tempFolder.Exists)
					tempFolder.Delete(true);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				Log.Warn(ex, "Could not delete the system report folder");
			}

			tempFolder = null;
			bundleFile = null;
		}

		private DirectoryInfo GetTempFolder()
		{
			if (tempFolder == null || !tempFolder.Exists)
			{
				try
				{
					tempFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), string.Format("SystemReport-{0:N}".NlsNeutral(), ReportId)));
				}
				catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
				{
					Log.Warn(ex, "Could not create the system report folder");
					tempFolder = null;
				}
			}

			return tempFolder;
		}
	}
}
