/*
 * Restore-success state whose command launches the application's executable from the install
 * location read through AtlasRegistry. It returns silently if that entry is missing or blank, or
 * if the folder or the executable does not exist.
 */
using System.IO;
using System.Windows.Input;
using RENVETIX.ElsaTia.Backup.BackupEngine;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;

namespace RENVETIX.ElsaTia.Backup.ViewModel;

public sealed class RestoreSucceeded : SucceededBase
{
	public RestoreSucceeded(BackupModel backupModel)
		: base(backupModel)
	{
		ITelemetry.TrackEvent("Backup.RestoreSucceeded", ("LicenseStatus", "unknown"));
		OpenAtlasCommand = new Command(OpenAtlas);
	}

	public ICommand OpenAtlasCommand
	{
		get;
	}

	private void OpenAtlas()
	{
		if (AtlasRegistry.Current.ReadAtlasEntry("InstallLocation".NlsNeutral()) is not string installLocation || string.IsNullOrWhiteSpace(installLocation))
			return;

		if (!Directory.Exists(installLocation))
			return;

		installLocation = System.IO.Path.Combine(installLocation, "Atlasti.exe");

		if (!File.Exists(installLocation))
			return;

		// The lock is released before the launch; App.Main's finally block calls ReleaseLock again
		// when this app exits.
		AtlasLock.ReleaseLock();
		StartExternalApplication.OpenFileOrUrl(installLocation, false);

		BackupModel.Exit();
	}
}
