using System;
using System.Collections.Generic;
using System.Diagnostics;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Extensions
{
	/// <summary>
	/// Logging around the execution of a business action inside a given work unit.
	/// </summary>
	public static class BusinessActionLoggerExtensions
	{
		/// <summary>
		/// Runs <paramref name="action"/> with <paramref name="workUnit"/>, writing the start and end
		/// lines of the work unit log format under <paramref name="name"/>. When telemetry
		/// properties or metrics are given, one telemetry event is sent under
		/// <paramref name="telemetryKey"/> after a successful run, with the duration added to the
		/// metrics. A failure is logged and rethrown.
		/// </summary>
		public static void ExecuteWithinWorkUnit(this Logger logger, string name, string telemetryKey,
			IDictionary<string, string> telemetryProperties, IDictionary<string, double> telemetryMetrics,
			WorkUnit workUnit, Action<WorkUnit> action)
		{
			Contract.RequiresNotNull(logger, nameof(logger));
			Contract.RequiresNotNull(workUnit, nameof(workUnit));
			Contract.RequiresNotNull(action, nameof(action));

			logger.Info(WorkUnit.GetStartedLogMessage(name));
			var stopwatch = Stopwatch.StartNew();
			try
			{
				action(workUnit);
			}
			catch (Exception ex)
			{
				stopwatch.Stop();
				logger.Warn(ex, "{0} failed after {1} ms".NlsNeutral(), name, stopwatch.ElapsedMilliseconds);
				throw;
			}
			stopwatch.Stop();
			logger.Info(WorkUnit.GetFinishedLogMessage(name));

			if (telemetryProperties == null && telemetryMetrics == null)
				return;

			var metrics = telemetryMetrics == null
				? new Dictionary<string, double>()
				: new Dictionary<string, double>(telemetryMetrics);
			metrics["Duration".NlsNeutral()] = stopwatch.ElapsedMilliseconds;
			ITelemetry.TrackEvent(telemetryKey ?? name, telemetryProperties, metrics);
		}
	}
}
