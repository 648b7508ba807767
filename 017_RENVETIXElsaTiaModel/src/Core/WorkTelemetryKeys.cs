/*
 * Holds shared telemetry keys for local library creation at startup, project library migration and
 * project repair, each built once from a fixed name.
 */
using System;
using RENVETIX.ElsaTia.Common.Telemetry;
using static System.FormattableString;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.Model.Core
{
	public static class WorkTelemetryKeys
	{
		public static readonly TelemetryKey StartupCreateLocalLibrary = new TelemetryKey(@"Work.Startup-CreateLocalLibrary".NlsNeutral());
		public static readonly TelemetryKey MigrateProjectLibrary = new TelemetryKey("Work.MigrateProjectLibrary".NlsNeutral());
		public static readonly TelemetryKey RepairProject = new TelemetryKey("Work.RepairProject".NlsNeutral());
	}
}
