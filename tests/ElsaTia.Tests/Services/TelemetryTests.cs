using System;
using System.Linq;
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.Common.Events;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Telemetry.Implementations;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using Xunit;

namespace RENVETIX.ElsaTia.Tests.Services;

/// <summary>
/// Telemetry (part 018) as the program sets it going: the event bus that the common part
/// registers, the telemetry part's initializer, then events and metrics tracked through
/// <see cref="ITelemetry"/>. The setting that turns the log trace on points telemetry at the local
/// sink (the log trace's track list); with no Application Insights key configured nothing leaves
/// the machine.
/// </summary>
[Collection("Services")]
public class TelemetryTests
{
	[Fact]
	public void EmptyLogTraceSettingFallsBackToItsDefault()
	{
		CoreStart.StartAsProgram();

		ApplicationConfiguration.Set<LogTraceTelemetryService.LogTraceEnabledParameter>("");

		Assert.Equal("false", ApplicationConfiguration.GetKey("LogTraceEnabledParameter"));
	}

	[Fact]
	public void EventAndMetricReachTheLocalSink()
	{
		// The start: telemetry's initializer (named by the program's assembly), with its log trace setting on.
		CoreStart.StartAsProgram();

		var eventName = "Application Startup " + Guid.NewGuid().ToString("N");
		var metricName = "SystemInfo.ProcessorCount." + Guid.NewGuid().ToString("N");
		ITelemetry.TrackEvent(eventName, ("LicenseStatus", "unknown"));
		ITelemetry.TrackMetric(metricName, 8, ("CpuName", "Test CPU"));

		Assert.True(LocalProcesses.WaitFor(() =>
			LogTraceTelemetryService.Tracks.OfType<TrackEvent>().Any(t => t.Key == eventName)
			&& LogTraceTelemetryService.Tracks.OfType<TrackMetric>().Any(t => t.Key == metricName),
			TimeSpan.FromSeconds(10)));

		var trackedEvent = LogTraceTelemetryService.Tracks.OfType<TrackEvent>().Single(t => t.Key == eventName);
		Assert.Equal("unknown", trackedEvent.Properties!["LicenseStatus"]);
		var trackedMetric = LogTraceTelemetryService.Tracks.OfType<TrackMetric>().Single(t => t.Key == metricName);
		Assert.Equal(8, trackedMetric.Value);
		Assert.Equal("Test CPU", trackedMetric.Properties!["CpuName"]);
	}
}
