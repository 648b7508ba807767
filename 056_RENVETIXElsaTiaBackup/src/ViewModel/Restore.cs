/*
 * Restore state: runs a RestoreOperation on the chosen file and maps its result to a succeeded,
 * cancelled or failed state, treating any other status as failed. RestoreLibraryBackupTo is a
 * static path outside the timer-driven states and reports only whether the returned status is
 * Succeeded.
 */
using RENVETIX.ElsaTia.Backup.BackupEngine;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;

namespace RENVETIX.ElsaTia.Backup.ViewModel;

public sealed class Restore : BackupRestoreBase
{
	public Restore(BackupModel backupModel, string backupFile)
		: base(backupModel, backupFile)
	{
		ITelemetry.TrackEvent("Backup.Restore", ("LicenseStatus", "unknown"));
	}

	internal override BackupRestoreOperation StartOperation()
	{
		return new RestoreOperation(BackupFile);
	}

	internal override State OperationEnded(BackupRestoreOperationResult result)
	{
		switch (result.Status)
		{
			case BackupRestoreOperationStatus.Succeeded:
				return new RestoreSucceeded(BackupModel);
			case BackupRestoreOperationStatus.Cancelled:
				return new RestoreCancelled(BackupModel);
			case BackupRestoreOperationStatus.Failed:
				return new RestoreFailed(BackupModel, result.FailureDescription);
			default:
				return new RestoreFailed(BackupModel, result.FailureDescription);
		}
	}

	public static bool RestoreLibraryBackupTo(string backupFile, string librariesBaseFolder)
	{
		var restoreOperation = RestoreOperation.RestoreLibraryBackupTo(backupFile, librariesBaseFolder);
		return restoreOperation.Status == BackupRestoreOperationStatus.Succeeded;
	}
}
