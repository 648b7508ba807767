/*
 * Holds a settable delegate that yields the current project library id, or null.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Telemetry
{
    public static class TelemetryProjectContext
    {
        public static Func<Guid?> CurrentProjectLibraryIdProvider { get; set; }
    }
}
