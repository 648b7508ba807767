/*
 * Marker interface for telemetry backends. Global looks up the registered one on every access, or
 * returns null if there is none.
 */
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Common.Telemetry.Interfaces;

interface ITelemetryService : ISingletonService
{
    public static ITelemetryService? Global => ServiceRegistry.Global.GetSingletonService<ITelemetryService>();
}
