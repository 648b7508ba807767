/*
 * Forwards exceptions, optionally with string properties, to ITelemetry.TrackException after
 * rejecting a null exception through Contract.RequiresNotNull. Also declares the interface for
 * services that accept exception reports.
 */
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights;
using System.Diagnostics.CodeAnalysis;


using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using System;
using System.Collections.Generic;


namespace RENVETIX.ElsaTia.Common.Diagnostics;

public static class ExceptionReporter
{
    /// <summary>
    /// A service that exceptions can be reported to.
    /// </summary>
    public interface IExceptionReportProvider
    {
        void ReportException(Exception exception);
    }

    public static void ReportException(Exception exception)
    {
        Contract.RequiresNotNull(exception, nameof(exception));
        // Passes no properties and null for the last argument; the overload below differs only in
        // passing the caller's properties.
        ITelemetry.TrackException(exception, null, null);
    }

    public static void ReportException(Exception exception, IDictionary<string, string> properties)
    {
        Contract.RequiresNotNull(exception, "exception");
        ITelemetry.TrackException(exception, properties, null);
    }

}
