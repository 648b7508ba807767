/*
 * Static entry point that turns tracking calls into actions on one shared
 * ApplicationInsightTelemetry instance created by Initialize. Before Initialize, the volatile read
 * yields null and every call is dropped. Events, metrics, dependencies and traces are queued and
 * sent from background tasks. Exceptions are sent on the caller's thread and flushed at once.
 * Tuple-array overloads convert their arguments to dictionaries and forward to the dictionary
 * overloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;

namespace RENVETIX.ElsaTia.Common.Telemetry
{
	/// <summary>
	/// Wraps an event or metric name; ToString gives an empty string for a null name.
	/// </summary>
	public class TelemetryKey
	{
		public string Name { get; }

		public TelemetryKey(string name)
		{
			Name = name;
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return Name ?? string.Empty;
		}
	}

	/// <summary>
	/// This class centralizes all methods that use Telemetry.
	/// </summary>
	/// <remarks>
	/// Please look at the following code as an example that ApplicationInsightTelemetry is properly initialized and is accessible:
	/// <code>
	/// Telemetry.TrackEvent(new TelemetryKey("App_OnStartup"));
	/// </code>
	/// </remarks>
	public static class Telemetry
	{
		/// <summary>
		/// Read through Volatile.Read so that other threads see the instance Initialize stores;
		/// null means telemetry is off.
		/// </summary>
		private static ApplicationInsightTelemetry ApplicationInsights = null;

		/// <summary>
		/// Must be called before any telemetry is tracked.
		/// </summary>
		public static void Initialize()
		{
			ApplicationInsights = new ApplicationInsightTelemetry();
		}

		/// <inheritdoc />
		public static void Flush()
		{
			var AppInsights = Volatile.Read(ref ApplicationInsights);
			// The queue is drained first so that its actions reach the client before the client's
			// own buffer is flushed.
			AppInsights?.FlushAsyncQueue();
			AppInsights?.AccessTelemetryClient(telemetryClient => telemetryClient.Flush());
		}

		/// <inheritdoc />
		public static void SendSystemInformations()
		{
			Volatile.Read(ref ApplicationInsights)
				?.AsyncAccessTelemetryClient(telemetryClient =>
				{
				});
		}

		/// <inheritdoc />
		public static void TrackEvent(TelemetryKey key, params (string Key, double Value)[] metrics)
			=> TrackEvent(key, null, metrics.ToDictionary());

		/// <inheritdoc />
		public static void TrackEvent(TelemetryKey key, params (string Key, string Value)[] properties)
			=> TrackEvent(key, properties.ToDictionary(), (IDictionary<string, double>)null);

		/// <inheritdoc />
		public static void TrackEvent(TelemetryKey key, IDictionary<string, string> properties = null, params (string Key, double Value)[] metrics)
			=> TrackEvent(key, properties, metrics.ToDictionary());

		/// <inheritdoc />
		public static void TrackEvent(TelemetryKey key, IDictionary<string, string> properties = null, IDictionary<string, double> metrics = null)
		{
			if(key == null)
				return;

			Volatile.Read(ref ApplicationInsights)
				?.AsyncAccessTelemetryClient(telemetryClient => telemetryClient.TrackEvent(key.Name, properties, metrics));
		}

		/// <inheritdoc />
		public static void TrackException(Exception exception, params (string Key, string Value)[] properties)
			=> TrackException(exception, properties.ToDictionary(), (IDictionary<string, double>)null);

		/// <inheritdoc />
		public static void TrackException(Exception exception, params (string Key, double Value)[] metrics)
			=> TrackException(exception, null, metrics.ToDictionary());

		/// <inheritdoc />
		public static void TrackException(Exception exception, IDictionary<string, string> properties = null, params (string Key, double Value)[] metrics)
			=> TrackException(exception, properties, metrics.ToDictionary());

		/// <inheritdoc />
		public static void TrackException(Exception exception, IDictionary<string, string> properties = null, IDictionary<string, double> metrics = null)
		{
			if(exception == null)
				return;

			Volatile.Read(ref ApplicationInsights)
				?.AccessTelemetryClient(telemetryClient =>
				{
					telemetryClient.TrackException(exception, properties, metrics);
					telemetryClient.Flush();
				});
		}

		/// <inheritdoc />
		public static void TrackMetric(TelemetryKey key, double value, params (string Key, string Value)[] properties)
			=> TrackMetric(key, value, properties.ToDictionary());

		/// <inheritdoc />
		public static void TrackMetric(TelemetryKey key, double value, IDictionary<string, string> properties)
		{
			if(key == null)
				return;

			Volatile.Read(ref ApplicationInsights)
				?.AsyncAccessTelemetryClient(telemetryClient => telemetryClient.TrackMetric(key.Name, value, properties));
		}

		/// <inheritdoc />
		public static void TrackDependency(TelemetryKey dependencyTypeName, TelemetryKey dependencyName, TelemetryKey data, DateTimeOffset startTime, TimeSpan duration, bool success)
		{
			if(dependencyTypeName == null)
				return;

			Volatile.Read(ref ApplicationInsights)
				?.AsyncAccessTelemetryClient(telemetryClient => telemetryClient.TrackDependency(dependencyTypeName.Name, dependencyName?.Name ?? string.Empty, data?.Name ?? string.Empty, startTime, duration, success));
		}

		/// <summary>
		/// Members keep the order of the SDK's SeverityLevel, from Verbose as 0 through Critical as
		/// 4, because TrackTrace converts by numeric cast.
		/// </summary>
		public enum SeverityLevel
		{
			Verbose,
			Information,
			Warning,
			Error,
			Critical,
		}

		/// <inheritdoc />
		public static void TrackTrace(string message, SeverityLevel severityLevel, params (string Key, string Value)[] properties)
			=> TrackTrace(message, severityLevel, properties.ToDictionary());

		/// <inheritdoc />
		public static void TrackTrace(string message, SeverityLevel severityLevel, IDictionary<string, string> properties)
		{
			if(message == null)
				return;

			var level = (Microsoft.ApplicationInsights.DataContracts.SeverityLevel)severityLevel;
			Volatile.Read(ref ApplicationInsights)
				?.AsyncAccessTelemetryClient(telemetryClient => telemetryClient.TrackTrace(message, level, properties));
		}

		/// <summary>
		/// Returns null for a null array; on duplicate keys the later pair wins, so ("a",1),("a",2)
		/// yields a mapped to 2.
		/// </summary>
		private static IDictionary<string, TValue> ToDictionary<TValue>(this (string Key, TValue Value)[] self)
		{
			if(self == null)
				return null;

			var retval = new Dictionary<string, TValue>(self.Length);
			foreach(var (key, value) in self)
				retval[key] = value;

			return retval;
		}

		/// <summary>
		/// Converts tuple properties to a dictionary and forwards them to the client's own
		/// TrackMetric.
		/// </summary>
		private static void TrackMetric(this TelemetryClient self, string name, double value, params (string Key, string Value)[] properties)
		{
			self.TrackMetric(name, value, properties.ToDictionary());
		}
	}
}
