/*
 * Exposes an Application Insights telemetry initializer through a service interface that extends
 * ISingletonService.
 */
using RENVETIX.ElsaTia.Common.Services;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.ApplicationInsights.DataContracts;

namespace RENVETIX.ElsaTia.Common.Telemetry.Interfaces
{
    public interface ITelemetryInitializerService : ISingletonService
    {
        public ITelemetryInitializer TelemetryInitializer { get; }
    }
}
