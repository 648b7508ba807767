using System;
using System.Security.Cryptography;
using System.Text;

namespace RENVETIX.ElsaTia.Common.Telemetry
{
	public partial class ApplicationInsightTelemetryInitializer
	{
		/// <summary>
		/// SM_TABLETPC: non-zero on a Tablet PC.
		/// </summary>
		private const int SystemMetricTabletPc = 86;

		/// <summary>
		/// The same anonymous user id as the telemetry client's (a hash of the user name).
		/// </summary>
		private static string GetUserId() => ApplicationInsightTelemetryBase.GetUserId();

		private static string GetDeviceType()
		{
			try
			{
				return GetSystemMetrics(SystemMetricTabletPc) != 0 ? "Tablet" : "PC";
			}
			catch (Exception)
			{
				return "PC";
			}
		}
	}

	public static partial class ProjectTelemetryId
	{
		/// <summary>
		/// A hash of the project library id that telemetry carries instead of the id itself. The last
		/// id and its hash are kept, since telemetry asks for the same id again and again.
		/// </summary>
		public static string Compute(Guid projectLibraryId)
		{
			lock (SyncRoot)
			{
				if (_lastHash != null && _lastSourceId == projectLibraryId)
					return _lastHash;

				var Hash = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(Pepper + projectLibraryId.ToString("D"))));
				_lastSourceId = projectLibraryId;
				_lastHash = Hash;
				return Hash;
			}
		}
	}
}
