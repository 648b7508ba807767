/*
 * Failed-backup status state that passes the failure text to FailedBase and records a telemetry
 * event.
 */
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;

namespace RENVETIX.ElsaTia.Backup.ViewModel;

public sealed class BackupFailed : FailedBase
{
	public BackupFailed(BackupModel backupModel, string description)
		: base(backupModel, description)
	{
		ITelemetry.TrackEvent("Backup.BackupFailed", ("LicenseStatus", "unknown"));
	}
}
