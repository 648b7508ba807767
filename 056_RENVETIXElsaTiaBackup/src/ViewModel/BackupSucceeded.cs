/*
 * Backup-success state that keeps the written file's path. Its command passes that path to
 * StartExternalApplication.OpenFileOrUrl without elevation and then exits via BackupModel.Exit.
 */
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;

namespace RENVETIX.ElsaTia.Backup.ViewModel;

public sealed class BackupSucceeded : SucceededBase
{
	private readonly string BackupFile;

	public BackupSucceeded(BackupModel backupModel, string backupFile)
		: base(backupModel)
	{
		ITelemetry.TrackEvent("Backup.BackupSucceeded", ("LicenseStatus", "unknown"));

		backupFile.RequiresNotEmptyOrWhiteSpace(nameof(backupFile));
		ViewBackupFilesCommand = new Command(ViewBackupFiles);

		BackupFile = backupFile;
	}

	public ICommand ViewBackupFilesCommand
	{
		get;
	}

	private void ViewBackupFiles()
	{
		StartExternalApplication.OpenFileOrUrl(filePath: BackupFile, elevate: false);

		BackupModel.Exit();
	}
}
