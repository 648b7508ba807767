/*
 * Reports usage events, metrics and system information to Application Insights. Each report method
 * only queues a lambda through AsyncAccessTelemetryClient, and the base class runs the queued
 * lambdas one at a time on pool threads. A queued lambda is skipped when the global send setting
 * is off, and its exceptions are swallowed. Flush drains what is still queued on the calling
 * thread and then flushes the client. Metric and dimension names pass through RemoveSpecialChars,
 * but dimension values are sent unchanged.
 */
using System;
using System.Threading.Tasks;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.DataContracts;
using RENVETIX.ElsaTia.Common.Diagnostics;

namespace RENVETIX.ElsaTia.Common.Telemetry;

public class ApplicationInsightTelemetryProvider : ApplicationInsightTelemetryBase, UsageCounter.ITelemetryProvider
{
    private SystemInformationGatherer SystemInformationGatherer => _SystemInformationGatherer.Value;
    /// <summary>
    /// The gatherer is created on first use, which happens inside a queued action rather than in
    /// the constructor.
    /// </summary>
    private Lazy<SystemInformationGatherer> _SystemInformationGatherer = new(() => new SystemInformationGatherer());

    public ApplicationInsightTelemetryProvider()
    {
    }

    /// <summary>
    /// The queued action only starts an inner task and returns, so the queue moves on at once.
    /// Exceptions in the inner task escape AccessTelemetryClient's catch, and Flush does not wait
    /// for this task.
    /// </summary>
    public void SendSystemInformations()
        => AsyncAccessTelemetryClient(telemetryClient =>
        {
            //  no async call support on SystemInformationGatherer, we need to run in task scope, hide problems...
            _ = Task.Run(() =>
            {
                foreach (var metric in SystemInformationGatherer.Metrics)
                {
                    // TrackMetric sends one item per gathered entry under its cleaned key.
                    var metricName = SystemInformationGatherer.RemoveSpecialChars(metric.Key);
                    // to avoid Telemetry.GetMetric(...) we have to call the low level functionality to avoid memory leaks (with GetMetric() AI keeps a internal dictionary with all metrics as strings)
                    telemetryClient.TrackMetric(new MetricTelemetry(metricName, metric.Value));
                }
            });
        }
        );

    /// <summary>
    /// The event name is sent as given. Called through UsageCounter, it has already been checked to
    /// be non-blank.
    /// </summary>
    public void ReportUsage(string featureName)
        => AsyncAccessTelemetryClient(telemetryClient => telemetryClient.TrackEvent(featureName));

    public void ReportMetric(string name, double value)
        => AsyncAccessTelemetryClient(telemetryClient => telemetryClient.GetMetric(SystemInformationGatherer.RemoveSpecialChars(name)).TrackValue(value));

    public void ReportMetric(string name, int value)
        => AsyncAccessTelemetryClient(telemetryClient => telemetryClient.GetMetric(SystemInformationGatherer.RemoveSpecialChars(name)).TrackValue(value));

    /// <summary>
    /// A string value is counted rather than measured: ReportMetric("Theme", "Dark") tracks 1 under
    /// Theme with dimension Value=Dark.
    /// </summary>
    public void ReportMetric(string name, string value)
        => AsyncAccessTelemetryClient(telemetryClient => telemetryClient.GetMetric(SystemInformationGatherer.RemoveSpecialChars(name), "Value").TrackValue(1, value));

    /// <summary>
    /// Only the dimension names are cleaned, and the tracked value is always 1, so the backend
    /// counts each combination of dimension values.
    /// </summary>
    public void ReportMetric(string name, string firstDimensionName, string firstDimensionValue, string secondDimensionName, string secondDimensionValue)
        => AsyncAccessTelemetryClient(telemetryClient => telemetryClient.GetMetric(SystemInformationGatherer.RemoveSpecialChars(name), SystemInformationGatherer.RemoveSpecialChars(firstDimensionName), SystemInformationGatherer.RemoveSpecialChars(secondDimensionName)).TrackValue(1, firstDimensionValue, secondDimensionValue));

    public void ReportMetric(string name, string firstDimensionName, string firstDimensionValue, string secondDimensionName, string secondDimensionValue, string thirdDimensionName, string thirdDimensionValue)
        => AsyncAccessTelemetryClient(telemetryClient => telemetryClient.GetMetric(SystemInformationGatherer.RemoveSpecialChars(name), SystemInformationGatherer.RemoveSpecialChars(firstDimensionName), SystemInformationGatherer.RemoveSpecialChars(secondDimensionName), SystemInformationGatherer.RemoveSpecialChars(thirdDimensionName)).TrackValue(1, firstDimensionValue, secondDimensionValue, thirdDimensionValue));

    /// <summary>
    /// Draining the queue first makes sure queued items are tracked before the client's buffer is
    /// flushed.
    /// </summary>
    public void Flush()
    {
        FlushAsyncQueue();
        AccessTelemetryClient(telemetryClient => telemetryClient.Flush());
    }
}
