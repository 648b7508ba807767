namespace RENVETIX.ElsaTia.Common.Telemetry;

/// <summary>
/// Telemetry keys of the explorers and the word list, each a fixed culture-neutral name in the
/// dotted form the other events use.
/// </summary>
public static class TelemetryKeys
{
    /// <summary>
    /// The project explorer was opened.
    /// </summary>
    public static readonly TelemetryKey FeatureProjectExplorer = new TelemetryKey("Feature.ProjectExplorer".NlsNeutral());

    /// <summary>
    /// How long the project explorer stayed open.
    /// </summary>
    public static readonly TelemetryKey DurationProjectExplorer = new TelemetryKey("Duration.ProjectExplorer".NlsNeutral());

    /// <summary>
    /// The code forest was opened.
    /// </summary>
    public static readonly TelemetryKey FeatureCodeForest = new TelemetryKey("Feature.CodeForest".NlsNeutral());

    /// <summary>
    /// How long the code forest stayed open.
    /// </summary>
    public static readonly TelemetryKey DurationCodeForest = new TelemetryKey("Duration.CodeForest".NlsNeutral());

    /// <summary>
    /// The co-occurrence explorer was opened.
    /// </summary>
    public static readonly TelemetryKey FeatureCoOccurrenceExplorer = new TelemetryKey("Feature.CoOccurrenceExplorer".NlsNeutral());

    /// <summary>
    /// How long the co-occurrence explorer stayed open.
    /// </summary>
    public static readonly TelemetryKey DurationCoOccurrenceExplorer = new TelemetryKey("Duration.CoOccurrenceExplorer".NlsNeutral());

    /// <summary>
    /// The word list of the analysis was opened.
    /// </summary>
    public static readonly TelemetryKey FeatureAnalysisWordList = new TelemetryKey("Feature.Analysis.WordList".NlsNeutral());
}
