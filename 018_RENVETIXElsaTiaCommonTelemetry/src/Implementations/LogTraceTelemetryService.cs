/*
 * In-memory, log-based telemetry backend. On construction it subscribes to event, metric,
 * exception, trace and user-feedback records on the global event subscriber. Each record is
 * written to the trace log when that level is on, announced through the static
 * NewTrackMessageEvent, and then appended to a static queue. Tracks takes snapshots of that queue,
 * and the maintenance command clears it. Because the queue and the event are static, every
 * instance feeds the same store.
 */
using NLog;
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Telemetry.Implementations;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Telemetry.Implementations;

public sealed class LogTraceTelemetryService : ITelemetryService
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Unbounded: it grows until it is cleared from the maintenance node. It is internal so
    /// AssemblyInitializer can clear it.
    /// </summary>
    internal static readonly ConcurrentQueue<ITrack> TrackItems = new();

    /// <summary>
    /// ToList copies the queue, so callers enumerate a snapshot while new tracks keep arriving.
    /// </summary>
    public static IEnumerable<ITrack> Tracks => TrackItems.ToList();

    public LogTraceTelemetryService()
    {
        Setup();
    }

    /// <summary>
    /// Raised synchronously inside the subscriber callback, with the track itself as sender and
    /// before the track is queued.
    /// </summary>
    public static event EventHandler<NewTrackMessageEventArgs>? NewTrackMessageEvent;

    private static void Setup()
    {
        var eventSubscriber = IEventSubscriber.Global;

        // Without a global event subscriber, this service records nothing, though it can still be
        // registered.
        if ( eventSubscriber is null )
        {
            return;
        }

        eventSubscriber.Subscribe<TrackEvent>( trackEvent =>
        {
            // Checked first, so the logging call is skipped entirely when trace level is off.
            if ( Log.IsTraceEnabled )
            {
                Log.Trace(
                    "🚀  Tracking event {EventKey} with {Properties} and {Metrics}",
                    trackEvent.Key,
                    trackEvent.Properties,
                    trackEvent.Metrics );
            }

            // If a handler throws here, this track is not queued, because the enqueue comes after
            // the invoke.
            NewTrackMessageEvent?.Invoke( trackEvent, new NewTrackMessageEventArgs( trackEvent ) );
            TrackItems.Enqueue( trackEvent );
        } );

        eventSubscriber.Subscribe<TrackMetric>( trackMetric =>
        {
            if ( Log.IsTraceEnabled )
            {
                Log.Trace(
                    "🚀  Tracking metric {MetricKey} with value {MetricValue} and {Properties}",
                    trackMetric.Key,
                    trackMetric.Value,
                    trackMetric.Properties );
            }

            NewTrackMessageEvent?.Invoke( trackMetric, new NewTrackMessageEventArgs( trackMetric ) );
            TrackItems.Enqueue( trackMetric );
        } );

        eventSubscriber.Subscribe<TrackException>( trackException =>
        {
            if ( Log.IsTraceEnabled )
            {
                Log.Trace(
                    "🚀  Tracking exception {Exception} with {Properties}",
                    trackException.Exception,
                    trackException.Properties );
            }

            NewTrackMessageEvent?.Invoke( trackException, new NewTrackMessageEventArgs( trackException ) );
            TrackItems.Enqueue( trackException );
        } );

        eventSubscriber.Subscribe<TrackTrace>( trackTrace =>
        {
            if ( Log.IsTraceEnabled )
            {
                Log.Trace(
                    "🚀  Tracking trace {Message} with {SeverityLevel} and {Properties}",
                    trackTrace.Message,
                    trackTrace.SeverityLevel,
                    trackTrace.Properties );
            }

            NewTrackMessageEvent?.Invoke( trackTrace, new NewTrackMessageEventArgs( trackTrace ) );
            TrackItems.Enqueue( trackTrace );
        } );

        // Dependency and Flush records have no subscription here, so they are neither logged nor
        // queued.
        eventSubscriber.Subscribe<TrackUserFeedback>( trackUserFeedback =>
        {
            if ( Log.IsTraceEnabled )
            {
                Log.Trace(
                    "🚀  Tracking user feedback {Message}, user likes app: {UserLikesApp}",
                    trackUserFeedback.Message,
                    trackUserFeedback.UserLikesApp );
            }

            NewTrackMessageEvent?.Invoke( trackUserFeedback, new NewTrackMessageEventArgs( trackUserFeedback ) );
            TrackItems.Enqueue( trackUserFeedback );
        } );
    }

    public sealed class NewTrackMessageEventArgs( ITrack track ) : EventArgs
    {
        public ITrack Track { get; } = track;
    }

    public sealed class LogTraceEnabledParameter : ConfigurationParameter
    {
        protected override string HelpInfo
            => "Valid values are: true, false";

        /// <summary>
        /// The configuration key is "LogTraceEnabledParameter" and the default is "false";
        /// AssemblyInitializer reads and writes this value.
        /// </summary>
        public LogTraceEnabledParameter()
            : base( "LogTraceEnabledParameter", "false" )
        {
        }

        /// <summary>
        /// Only the first letter matters, and an empty value falls back to the default.
        /// </summary>
        public override string ValidatedValue( string value ) => FirstLetter( value ) switch
        {
            "T" => "true",
            "F" => "false",
            _   => UseDefaultValue( value )
        };
    }
}
