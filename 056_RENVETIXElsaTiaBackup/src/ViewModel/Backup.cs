/*
 * Backup state: runs a BackupOperation on the chosen file, passing the recovery-versions flag
 * along, and maps the finished result to a succeeded, cancelled or failed state; any status
 * outside those three is treated as failed.
 */
using RENVETIX.ElsaTia.Common.Telemetry;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Backup.BackupEngine;

namespace RENVETIX.ElsaTia.Backup.ViewModel;

public sealed class Backup: BackupRestoreBase
{
	private readonly bool BackupRecoveryVersions;

	public Backup(BackupModel backupModel, string backupFile, bool backupRecoveryVersions)
		: base(backupModel, backupFile)
	{
		// Logged when the state is built; the operation itself starts only on the base timer's
		// first tick.
		ITelemetry.TrackEvent("Backup.Backup", ("LicenseStatus", "unknown"));
		BackupRecoveryVersions = backupRecoveryVersions;
	}

	internal override BackupRestoreOperation StartOperation()
	{
		return new BackupOperation(BackupFile, BackupRecoveryVersions);
	}

	internal override State OperationEnded(BackupRestoreOperationResult result)
	{
		switch (result.Status)
		{
			case BackupRestoreOperationStatus.Succeeded:
				return new BackupSucceeded(BackupModel, BackupFile);
			case BackupRestoreOperationStatus.Cancelled:
				return new BackupCancelled(BackupModel);
			case BackupRestoreOperationStatus.Failed:
				return new BackupFailed(BackupModel, result.FailureDescription);
			default:
				return new BackupFailed(BackupModel, result.FailureDescription);
		}
	}
}
