/*
 * Cancelled-restore status state that only records a telemetry event when constructed.
 */
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;

namespace RENVETIX.ElsaTia.Backup.ViewModel;

public sealed class RestoreCancelled : CancelledBase
{
	public RestoreCancelled(BackupModel backupModel)
		: base(backupModel)
	{
		ITelemetry.TrackEvent("Backup.RestoreCancelled", ("LicenseStatus", "unknown"));
	}
}
