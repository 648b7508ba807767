/*
 * Static entry points for application code to report telemetry. Each method wraps its arguments in
 * a track record and publishes it on the global event publisher; whichever backend subscribed then
 * forwards or records it. Publishing happens only while a telemetry service is registered.
 * Otherwise the call does nothing and the record is dropped.
 */
using JetBrains.Annotations;
using Microsoft.ApplicationInsights.DataContracts;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Telemetry.Implementations;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Telemetry.Interfaces;

public interface ITelemetry
{
    [PublicAPI]
    public static void TrackDependency(
        [NotNull] string? key,
        [NotNull] string? name,
        [NotNull] string? dataName,
        DateTimeOffset startTime,
        TimeSpan duration,
        bool success )
        => GetEventPublisher?.Publish( new TrackDependency( key, name, dataName, startTime, duration, success ) );

    [PublicAPI]
    public static void TrackEvent(
        [NotNull] string key,
        IDictionary<string, string>? properties = null,
        IDictionary<string, double>? metrics = null )
        => GetEventPublisher?.Publish( new TrackEvent( key, properties, metrics ) );

    /// <summary>
    /// The tuple overload lets callers write TrackEvent("Saved", ("Kind", "Pdf")) without building
    /// a dictionary.
    /// </summary>
    [PublicAPI]
    public static void TrackEvent( [NotNull] string key, params (string Name, string Value)[] properties )
        => GetEventPublisher?.Publish( new TrackEvent( key, properties ) );

    [PublicAPI]
    public static void TrackException(
        [NotNull] Exception exception,
        IDictionary<string, string>? properties = null,
        IDictionary<string, double>? metrics = null )
        => GetEventPublisher?.Publish( new TrackException( exception, properties, metrics ) );

    [PublicAPI]
    public static void TrackMetric(
        [NotNull] string key,
        double value,
        IDictionary<string, string>? properties = null )
        => GetEventPublisher?.Publish( new TrackMetric( key, value, properties ) );

    [PublicAPI]
    public static void TrackMetric(
        [NotNull] string key,
        double value,
        params (string Name, string Value)[] properties )
        => GetEventPublisher?.Publish( new TrackMetric( key, value, properties ) );

    /// <summary>
    /// Publishes through IEventPublisher.Global directly, so unlike the other overloads it does not
    /// depend on a registered telemetry service.
    /// </summary>
    [PublicAPI]
    public static void TrackMetric(
        [NotNull] string key,
        int value,
        params (string Name, string Value)[] properties )
        => IEventPublisher.Global?.Publish( new TrackMetric( key, value, properties ) );

    [PublicAPI]
    public static void TrackMetric( [NotNull] string key, uint value )
        => GetEventPublisher?.Publish( new TrackMetric( key, value ) );

    [PublicAPI]
    public static void TrackMetric( [NotNull] string key, long value )
        => GetEventPublisher?.Publish( new TrackMetric( key, value ) );

    /// <summary>
    /// Builds the record from one property name and a sequence of values; how they are combined is
    /// up to the TrackMetric constructor.
    /// </summary>
    [PublicAPI]
    public static void TrackMetric(
        [NotNull] string key,
        int value,
        string propertyName,
        IEnumerable<string> propertyValues )
        => GetEventPublisher?.Publish( new TrackMetric( key, value, propertyName, propertyValues ) );

    [PublicAPI]
    public static void TrackTrace(
        [NotNull] string key,
        SeverityLevel severityLevel,
        params (string Name, string Value)[] properties )
        => GetEventPublisher?.Publish( new TrackTrace( key, severityLevel, properties ) );

    [PublicAPI]
    public static void TrackTrace(
        [NotNull] string key,
        SeverityLevel severityLevel,
        IDictionary<string, string>? properties = null )
        => GetEventPublisher?.Publish( new TrackTrace( key, severityLevel, properties ) );

    public static void TrackUserFeedback( string message, bool userLikesApp )
        => GetEventPublisher?.Publish( new TrackUserFeedback( message, userLikesApp ) );

    /// <summary>
    /// Application Insights flushes its client on this record; the log-trace service has no handler
    /// for it.
    /// </summary>
    [PublicAPI]
    public static void Flush() => GetEventPublisher?.Publish( new Flush() );

    /// <summary>
    /// Re-evaluated on every call, so registering or deregistering a service at runtime takes
    /// effect from the next track.
    /// </summary>
    private static IEventPublisher? GetEventPublisher
        => ITelemetryService.Global is not null
            ? IEventPublisher.Global
            : null;
}
