/*
 * Failed-restore status state that passes the failure text to FailedBase and records a telemetry
 * event.
 */
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;

namespace RENVETIX.ElsaTia.Backup.ViewModel;

public sealed class RestoreFailed : FailedBase
{
	public RestoreFailed(BackupModel backupModel, string description)
		: base(backupModel, description)
	{
		ITelemetry.TrackEvent("Backup.RestoreFailed", ("LicenseStatus", "unknown"));
	}
}
