namespace RENVETIX.ElsaTia.Common.Telemetry;

/// <summary>
/// Names of telemetry events, in the dotted form the other TrackEvent calls use.
/// </summary>
public static class TelemetryCategories
{
    /// <summary>
    /// Events of features the user runs.
    /// </summary>
    public static class Feature
    {
        /// <summary>
        /// Events of the help.
        /// </summary>
        public static class Help
        {
            /// <summary>
            /// The help was opened from the files installed with the program.
            /// </summary>
            public const string OfflineHelp = "Feature.Help.OfflineHelp";
        }
    }
}
