namespace RENVETIX.ElsaTia.Common.Telemetry;
//
// Summary:
//     Defines values for severity levels.
public enum SeverityLevel
{
    //
    // Summary:
    //     Verbose severity level.
    Verbose,
    //
    // Summary:
    //     Information severity level.
    Information,
    //
    // Summary:
    //     Warning severity level.
    Warning,
    //
    // Summary:
    //     Error severity level.
    Error,
    //
    // Summary:
    //     Critical severity level.
    Critical
}
