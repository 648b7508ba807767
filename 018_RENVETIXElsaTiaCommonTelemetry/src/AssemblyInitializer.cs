/*
 * Picks and registers the process's telemetry backend once, when the class is first touched, for
 * example through Load. Application Insights is tried first. The log-trace configuration value can
 * then replace it with the in-memory log-trace service, and log trace is also the fallback when
 * nothing else initialized. The chosen service goes into the global service registry. If a
 * maintenance service exists, a "Telemetry" node is added: its property switches log tracing at
 * runtime and saves the choice, and its command empties the recorded tracks.
 */
using JetBrains.Annotations;
using NLog;
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Telemetry.Implementations;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Telemetry;

public static class AssemblyInitializer
{
    private static readonly bool Initialized;

    public static readonly Logger Log;

    /// <summary>
    /// Runs once per process, on first access to Log or Load, so the setup below has finished
    /// before Load returns.
    /// </summary>
    static AssemblyInitializer()
    {
        Log = LogManager.GetCurrentClassLogger();

        if ( Initialized )
        {
            return;
        }

        Initialized = true;
        SetupTelemetryService();
    }

    /// <summary>
    /// Calling Load only forces the static constructor to run; afterwards it returns true.
    /// </summary>
    [PublicAPI]
    public static bool Load() => Initialized;

    private static void SetupTelemetryService()
    {
        ITelemetryService? telemetryService = null;

        // ShouldSetUpApplicationInsights returns true, so this is always attempted. The service is
        // adopted only if its own setup produced a client.
        if ( ShouldSetUpApplicationInsights() )
        {
            var applicationInsightsService =
                new ApplicationInsightsTelemetryService(
                    ServiceRegistry.Global.GetSingletonService<ITelemetryInitializerService>()?.TelemetryInitializer );

            if ( applicationInsightsService.Initialized )
            {
                telemetryService = applicationInsightsService;
                Log.Info( "📡 Using Application Insights Telemetry Service" );
            }
        }

        var logTraceEnabledValue =
            ApplicationConfiguration.Get<LogTraceTelemetryService.LogTraceEnabledParameter>();

        // A value of "true" picks log trace even when Application Insights initialized. A value of
        // "false" keeps whatever was chosen above, which may be nothing. A missing or unparsable
        // value falls back to log trace only if Application Insights did not initialize.
        if ( logTraceEnabledValue is not null && bool.TryParse( logTraceEnabledValue, out var enabled ) )
        {
            if ( enabled )
            {
                telemetryService = new LogTraceTelemetryService();
                Log.Info( "🤡 Using Log Trace Telemetry Service" );
            }
            else
            {
                Log.Info( "🤡 Log Trace Telemetry Service is disabled" );
            }
        }
        else if ( telemetryService is null )
        {
            telemetryService = new LogTraceTelemetryService();
            Log.Info( "🤡 Using Log Trace Telemetry Service" );
        }

        // While no service is registered, ITelemetry's Track methods publish nothing.
        if ( telemetryService != null )
        {
            ServiceRegistry.Global.RegisterSingletonService( telemetryService );
        }

        var maintenanceService = IMaintenanceService.Global;

        if ( maintenanceService == null )
        {
            return;
        }

        var valueList = new List<string>
            { "Disabled", "Enabled" };

        maintenanceService
           .GetOrAddNodeGroup( "📡 Telemetry" )
           .AddProperty(
                "Log Trace",
                () => ITelemetryService.Global is LogTraceTelemetryService
                    ? "Enabled"
                    : "Disabled",
                delegate(object? changedValue)
                {
                    // Null, empty or unlisted values, such as "On", are ignored and change
                    // nothing.
                    if ( changedValue is not string { Length: > 0 } stringValue
                        || !valueList.Contains( stringValue ) )
                    {
                        return;
                    }

                    // Index 1 is "Enabled", so "Enabled" gives true and "Disabled" gives false.
                    var enable = valueList.IndexOf( stringValue ) == 1;

                    if ( enable )
                    {
                        ITelemetryService telemetryService = new LogTraceTelemetryService();
                        ServiceRegistry.Global.RegisterSingletonService( telemetryService );
                        Log.Info( "🤡 Using Log Trace Telemetry Service" );
                    }
                    else
                    {
                        // Disabling leaves any other service, such as Application Insights,
                        // registered, and returns before the setting is saved.
                        if ( ITelemetryService.Global is not LogTraceTelemetryService )
                        {
                            return;
                        }

                        ServiceRegistry.Global.DeregisterSingletonService<ITelemetryService>();
                        Log.Info( "🤡 Log Trace Telemetry Service is disabled" );
                    }

                    // Saves "True" or "False", which the startup check reads back with
                    // bool.TryParse on the next launch.
                    ApplicationConfiguration.Set<LogTraceTelemetryService.LogTraceEnabledParameter>(
                        enable.ToString() );
                },
                new ValidValues( valueList.ToArray() ) )
           .AddCommand(
                "Clear tracks",
                _ =>
                {
                    // Empties the static queue shared by every log-trace instance, so Tracks is
                    // empty afterwards.
                    LogTraceTelemetryService.TrackItems.Clear();
                    return "Tracks cleared";
                },
                null );

        return;

        static bool ShouldSetUpApplicationInsights()
        {
            return true;
        }
    }
}
