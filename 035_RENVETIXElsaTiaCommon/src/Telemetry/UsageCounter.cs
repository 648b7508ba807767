/*
 * Acts as a static entry point for telemetry. Callers report through static methods that forward
 * to one process-wide provider. That provider starts as a do-nothing implementation, so reports
 * made before setup, or after null is set, are dropped quietly. SetTelemetryProvider swaps the
 * provider, and every call after the swap goes to the new one. Only ReportUsage validates its
 * argument; the ReportMetric overloads pass their arguments through unchecked.
 */
namespace RENVETIX.ElsaTia.Common.Telemetry;
public static class UsageCounter
{
    /// <summary>
    /// A provider implementation decides how each report is delivered and what Flush waits for.
    /// </summary>
    public interface ITelemetryProvider
    {
        void ReportUsage(string featureName);
        void ReportMetric(string name, double value);
        void ReportMetric(string name, int value);
        void ReportMetric(string name, string value);
        void ReportMetric(string name, string dimension1Name, string dimension1Value, string dimension2Name, string dimension2Value);
        void ReportMetric(string name, string dimension1Name, string dimension1Value, string dimension2Name, string dimension2Value, string dimension3Name, string dimension3Value);
        void SendSystemInformations();
        void Flush();
    }

    /// <summary>
    /// Every member is empty, so this provider stands in whenever no real provider is set.
    /// </summary>
    private class NullTelemetryProvider : ITelemetryProvider
    {
        public void ReportMetric(string name, double value)
        {
        }

        public void ReportMetric(string name, int value)
        {
        }

        public void ReportMetric(string name, string value)
        {
        }

        public void ReportMetric(string name, string dim1Name, string dim1value, string dim2Name, string dim2value)
        {
        }

        public void ReportMetric(string name, string dim1Name, string dim1value, string dim2Name, string dim2value, string dim3Name, string dim3value)
        {
        }

        public void ReportUsage(string featureName)
        {
        }

        public void SendSystemInformations()
        {
        }

        public void Flush()
        {
        }
    }


    /// <summary>
    /// This is read once when the class is first used, so attaching a debugger later does not
    /// change it.
    /// </summary>
    private static readonly bool IsDebuggerAttached = System.Diagnostics.Debugger.IsAttached;

    /// <summary>
    /// Only SetTelemetryProvider replaces this field, and it never stores null.
    /// </summary>
    private static ITelemetryProvider CurrentTelemetryProvider = new NullTelemetryProvider();

    /// <summary>
    /// Passing null resets the provider to a fresh no-op instance instead of storing null.
    /// </summary>
    public static void SetTelemetryProvider(ITelemetryProvider provider) => CurrentTelemetryProvider = provider ?? new NullTelemetryProvider();

    public static ITelemetryProvider GetTelemetryProvider() => CurrentTelemetryProvider;
    public static void ReportUsage(string featureName)
    {
        // A null, empty or whitespace feature name is rejected before anything reaches the
        // provider.
        Contract.RequiresNotEmptyOrWhiteSpace(featureName, nameof(featureName));
        CurrentTelemetryProvider.ReportUsage(featureName);
    }

    public static void SendSystemInformations() => CurrentTelemetryProvider.SendSystemInformations();

    public static void ReportMetric(string name, double value) => CurrentTelemetryProvider.ReportMetric(name, value);

    public static void ReportMetric(string name, int value) => CurrentTelemetryProvider.ReportMetric(name, value);

    public static void ReportMetric(string name, string value) => CurrentTelemetryProvider.ReportMetric(name, value);

    public static void ReportMetric(string name, string firstDimensionName, string firstDimensionValue, string secondDimensionName, string secondDimensionValue) => CurrentTelemetryProvider.ReportMetric(name, firstDimensionName, firstDimensionValue, secondDimensionName, secondDimensionValue);

    public static void ReportMetric(string name, string firstDimensionName, string firstDimensionValue, string secondDimensionName, string secondDimensionValue, string thirdDimensionName, string thirdDimensionValue) => CurrentTelemetryProvider.ReportMetric(name, firstDimensionName, firstDimensionValue, secondDimensionName, secondDimensionValue, thirdDimensionName, thirdDimensionValue);

    /// <summary>
    /// With the Application Insights provider, this drains the queued reports on the calling thread
    /// before flushing the client.
    /// </summary>
    public static void Flush() => CurrentTelemetryProvider.Flush();
}
