/*
 * Application Insights initializer that stamps each outgoing telemetry item with the application
 * version, a session id and an operating-system string. The version and OS string are worked out
 * once in the constructor. The session id is a new GUID per instance, so all items passing through
 * one instance share a session. The SDK calls Initialize for each item, and it fills only the
 * context parts that exist.
 */
using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Common.Telemetry.Implementations;

/// <summary>Application Insights initializer that enriches the Component, Session, and Device context.</summary>
/// <remarks>Sets the application version on <c>Component.Version</c> and as a property, and adds an OS family prefix to the device operating system.</remarks>
public sealed class ApplicationInsightsCoreTelemetryInitializer : ITelemetryInitializer
{
    private const string AppVersionPropertyName = "AppVersion";
    private const string AppVersionEnvironmentVariable = "RENVETIX_APP_VERSION";
    private readonly string applicationVersion;
    private readonly string deviceOperatingSystem;
    private readonly string sessionId = Guid.NewGuid().ToString();

    public ApplicationInsightsCoreTelemetryInitializer()
        : this( Environment.GetEnvironmentVariable( AppVersionEnvironmentVariable ) )
    {
    }

    /// <summary>
    /// Lets a caller pass the version directly instead of reading the environment variable.
    /// </summary>
    internal ApplicationInsightsCoreTelemetryInitializer( string? hostApplicationVersion )
    {
        // The environment variable comes first, trimmed (" 2.1.0 " becomes "2.1.0"), then the
        // entry assembly's version, then this assembly's. The result can still be null, and then
        // the version is not stamped.
        applicationVersion = !string.IsNullOrWhiteSpace( hostApplicationVersion )
            ? hostApplicationVersion.Trim()
            : Assembly.GetEntryAssembly()?.GetName().Version?.ToString()
                ?? Assembly.GetExecutingAssembly().GetName().Version?.ToString();

        deviceOperatingSystem = GetDeviceOperatingSystem();
    }

    /// <summary>Initializes the telemetry item with enriched context information.</summary>
    /// <param name="telemetry">The telemetry item to initialize.</param>
    public void Initialize( ITelemetry? telemetry )
    {
        var context = telemetry?.Context;

        if ( context is null )
        {
            return;
        }

        if ( !string.IsNullOrWhiteSpace( applicationVersion ) && context.Component is not null )
        {
            context.Component.Version = applicationVersion;
        }

        if ( context.Session is not null )
        {
            context.Session.Id = sessionId;
        }

        if ( !string.IsNullOrWhiteSpace( deviceOperatingSystem ) && context.Device is not null )
        {
            context.Device.OperatingSystem = deviceOperatingSystem;
        }

        if ( !string.IsNullOrWhiteSpace( applicationVersion ) && telemetry is ISupportProperties supportProperties )
        {
            // TryAdd keeps an AppVersion property that is already set on the item.
            supportProperties.Properties.TryAdd( AppVersionPropertyName, applicationVersion );
        }
    }

    /// <summary>Gets the operating system identifier with its family prefix (e.g., "macOS 15.3", "Windows 10.0.26200.8246").</summary>
    private string GetDeviceOperatingSystem()
    {
        var osVersion = Environment.OSVersion;

        if ( OperatingSystem.IsMacOS() )
        {
            return $"macOS {osVersion.Version}";
        }

        if ( OperatingSystem.IsLinux() )
        {
            return $"Linux {osVersion.Version}";
        }

        if ( OperatingSystem.IsWindows() )
        {
            return $"Windows {osVersion.Version}";
        }

        // Any other platform gets the runtime's own description, with no family prefix.
        return RuntimeInformation.OSDescription;
    }
}
