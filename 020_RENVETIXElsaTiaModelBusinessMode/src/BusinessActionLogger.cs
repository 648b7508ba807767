using System;
using System.Collections.Generic;
using System.Globalization;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Extensions;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
	/// <summary>
	/// Logs the executions of business actions and keeps the most recent ones, so diagnostics (for
	/// instance a failed sanity check) can tell which actions ran last.
	/// </summary>
	public sealed class BusinessActionLogger
	{
		private static readonly Logger Log = LogManager.GetLogger(nameof(BusinessAction));

		/// <summary>
		/// Number of executions that are kept.
		/// </summary>
		public const int MaxLogEntries = 50;

		private readonly Queue<string> Entries = new Queue<string>();

		/// <summary>
		/// Records the execution and runs <paramref name="action"/> with <paramref name="workUnit"/>,
		/// logged and timed as described at <see cref="BusinessActionLoggerExtensions.ExecuteWithinWorkUnit"/>.
		/// </summary>
		public void ExecuteWithinWorkUnit(string name, string telemetryKey,
			IDictionary<string, string> telemetryProperties, IDictionary<string, double> telemetryMetrics,
			WorkUnit workUnit, Action<WorkUnit> action)
		{
			lock (Entries)
			{
				if (Entries.Count >= MaxLogEntries)
					Entries.Dequeue();
				Entries.Enqueue(string.Format(CultureInfo.InvariantCulture, "{0:O} {1}".NlsNeutral(), DateTimeOffset.Now, name));
			}

			Log.ExecuteWithinWorkUnit(name, telemetryKey, telemetryProperties, telemetryMetrics, workUnit, action);
		}

		/// <summary>
		/// The recorded executions (time and name), oldest first.
		/// </summary>
		public string[] GetLogEntries()
		{
			lock (Entries)
			{
				return Entries.ToArray();
			}
		}
	}
}
