/*
 * Cancelled-backup status state that only records a telemetry event when constructed.
 */
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;

namespace RENVETIX.ElsaTia.Backup.ViewModel;

public sealed class BackupCancelled : CancelledBase
{
	public BackupCancelled(BackupModel backupModel)
		: base(backupModel)
	{
		ITelemetry.TrackEvent("Backup.BackupCancelled", ("LicenseStatus", "unknown"));
	}
}
