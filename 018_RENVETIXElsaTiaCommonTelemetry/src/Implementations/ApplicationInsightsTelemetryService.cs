/*
 * Application Insights backend. It reads the key from configuration and builds a TelemetryClient
 * with the core, user and optional caller-supplied initializers. It then subscribes handlers on
 * the global event subscriber, so published track records are forwarded to the client. Event,
 * metric, exception and trace records get a LicenseStatus property taken from the current lease.
 * With no event subscriber or no key, setup stops early and the client stays null, so Initialized
 * reports false; AssemblyInitializer uses that to decide whether to adopt this service.
 */
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.ApplicationInsights.Extensibility.Implementation;
using NLog;
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace RENVETIX.ElsaTia.Common.Telemetry.Implementations;

public sealed class ApplicationInsightsTelemetryService : ITelemetryService
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    private TelemetryClient? telemetryClient;

    /// <summary>
    /// True only after Setup has run to its end.
    /// </summary>
    public bool Initialized => telemetryClient != null;

    public ApplicationInsightsTelemetryService( ITelemetryInitializer? telemetryInitializer )
    {
        Setup( this, telemetryInitializer );
    }

    /// <summary>
    /// Returns the caller's dictionary with LicenseStatus added, so a passed dictionary is changed
    /// in place; null properties get a new dictionary. With no lease or license, the input comes
    /// back unchanged, null included.
    /// </summary>
    private static IDictionary<string, string>? AttachLicenseInfos( IDictionary<string, string>? properties )
    {
        var lease = IAuthorizedBackend.Global?.Lease;

        if ( lease?.License is null )
        {
            return properties;
        }

        var unusable = DateTimeExtensions.HasPassed( lease.UnusableAt );
        // A lease past UnusableAt is "Restricted" whatever the license type. Otherwise a trial
        // installation license gives "Trial" and anything else gives "Full".
        var status = unusable
            ? "Restricted"
            : lease.License.LicenseType == LicenseType.TrialInstallationLicense
                ? "Trial"
                : "Full";

        var p = properties ?? new Dictionary<string, string>();
        p["LicenseStatus"] = status;
        return p;
    }

    private static void Setup( ApplicationInsightsTelemetryService applicationInsightsTelemetryService, ITelemetryInitializer? telemetryInitializer )
    {
        var eventSubscriber = IEventSubscriber.Global;

        if ( eventSubscriber is null )
        {
            return;
        }

        var instrumentationKeyBasic = ApplicationConfiguration.GetKey( "ApplicationInsights.InstrumentationKey.Win" )?.Trim();

        if ( string.IsNullOrEmpty( instrumentationKeyBasic ) )
        {
            Log.Fatal(
                "No Application Insights value found {Key} in configuration.",
                "ApplicationInsights.InstrumentationKey.Win" );

            return;
        }

        const string iKeyPrefix = "InstrumentationKey=";

        // A bare key gets the prefix. A value that already contains the prefix in any letter case,
        // such as a full connection string, is used as is.
        var instrumentationKey = instrumentationKeyBasic.Contains( iKeyPrefix, StringComparison.OrdinalIgnoreCase )
            ? instrumentationKeyBasic
            : iKeyPrefix + instrumentationKeyBasic;

        var configuration = TelemetryConfiguration.CreateDefault();
        configuration.ConnectionString = instrumentationKey;
        // Initializers run in the order they are added, so the caller's initializer runs after
        // these two and can overwrite what they set.
        configuration.TelemetryInitializers.Add( new ApplicationInsightsCoreTelemetryInitializer() );
        configuration.TelemetryInitializers.Add( new ApplicationInsightsUserTelemetryInitializer() );

        if ( telemetryInitializer != null )
        {
            configuration.TelemetryInitializers.Add( telemetryInitializer );
        }

        var myTelemetryClient = new TelemetryClient( configuration );

        // Turns off the SDK's own debug trace output.
        TelemetryDebugWriter.IsTracingDisabled = true;

        eventSubscriber.Subscribe<TrackEvent>( trackEvent => myTelemetryClient.TrackEvent(
            trackEvent.Key,
            AttachLicenseInfos( trackEvent.Properties ),
            trackEvent.Metrics ) );

        eventSubscriber.Subscribe<TrackMetric>( trackMetric => myTelemetryClient.TrackMetric(
            trackMetric.Key,
            trackMetric.Value,
            AttachLicenseInfos( trackMetric.Properties ) ) );

        eventSubscriber.Subscribe<TrackException>( trackException =>
        {
            myTelemetryClient.TrackException(
                trackException.Exception,
                AttachLicenseInfos( trackException.Properties ),
                null );

            // Exceptions are flushed right away instead of waiting for the channel's batching.
            myTelemetryClient.Flush();
        } );

        // Severity is converted by a numeric cast, so both enums must keep matching values.
        eventSubscriber.Subscribe<TrackTrace>( trackTrace => myTelemetryClient.TrackTrace(
            trackTrace.Message,
            (Microsoft.ApplicationInsights.DataContracts.SeverityLevel) trackTrace.SeverityLevel,
            AttachLicenseInfos( trackTrace.Properties ) ) );

        // Dependencies are sent without license status or extra properties.
        eventSubscriber.Subscribe<TrackDependency>( trackDependency => myTelemetryClient.TrackDependency(
            trackDependency.TypeName,
            trackDependency.Name,
            trackDependency.DataName,
            trackDependency.StartTime,
            trackDependency.Duration,
            trackDependency.Success ) );

        eventSubscriber.Subscribe<Flush>( _ => myTelemetryClient.Flush() );

        eventSubscriber.Subscribe<TrackUserFeedback>(
            trackUserFeedback =>
            {
                return; // feedback is not supported
            } );

        // Set last, so Initialized stays false after any early return above.
        applicationInsightsTelemetryService.telemetryClient = myTelemetryClient;
    }

    public sealed class ForceInDevelopParameter : ConfigurationParameter
    {
        protected override string HelpInfo
            => "Valid values are: true, false";

        [UsedImplicitly]
        public ForceInDevelopParameter()
            : base( "ForceApplicationInsightsInDevelop", "false" )
        {
        }

        /// <summary>
        /// Only the first character counts, so "Yes" falls to the default, and so does an empty
        /// value.
        /// </summary>
        public override string ValidatedValue( string value ) => FirstLetter( value ) switch
        {
            "T" => "true",
            "F" => "false",
            _   => UseDefaultValue( value )
        };
    }
}
