/*
 * Sends an exception to Application Insights as exception telemetry and flushes right away,
 * through the base class's guarded access, so nothing is sent when telemetry is switched off and
 * any failure is swallowed.
 */
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using RENVETIX.ElsaTia.Common.Telemetry;
using System;

namespace RENVETIX.ElsaTia.Common.Diagnostics;

public class ApplicationInsightExceptionReportProvider : ApplicationInsightTelemetryBase, ExceptionReporter.IExceptionReportProvider
{
    public ApplicationInsightExceptionReportProvider()
    {
    }

    public void ReportException(Exception exception)
    {
        AccessTelemetryClient(telemetryClient =>
        {
            ExceptionTelemetry exceptionTelemetry = new ExceptionTelemetry(exception);
            telemetryClient.TrackException(exceptionTelemetry);
            // Flushing here pushes the single exception item out before the call returns.
            telemetryClient.Flush();
        });
    }
}
