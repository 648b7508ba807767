namespace RENVETIX.ElsaTia.AsposeExtensions
{
    /// <summary>
    /// Holds the verbosity that the hosts ask of the converters. It is static, so a level set by
    /// one host holds for every converter in the process. The converters write their log through
    /// NLog, whose configuration decides what is written.
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// The verbosity asked for last; SILENT until a host sets it.
        /// </summary>
        public static RENVETIXVerbosityLevel VerbosityLevel { get; set; }
    }

    /// <summary>
    /// Ordered from quietest to most detailed; Normal is the same level as INFO.
    /// </summary>
    public enum RENVETIXVerbosityLevel
    {
        SILENT,
        ERROR,
        INFO,
        FILENAMESANDMETHODS,
        TOTAL,
        Normal = INFO
    }
}
