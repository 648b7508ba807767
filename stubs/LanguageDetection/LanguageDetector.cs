// Stand-in for the LanguageDetection library (namespace LanguageDetection), which no registry
// serves. It holds only what 081's LanguageDetectionService uses. It is a plain stand-in: it
// detects no language (Detect answers null, "no language fits"), so the service's own code around it
// (supported languages, caching, its fallback) runs as it does when the detector finds nothing.
using System.Collections.Generic;

namespace LanguageDetection;

/// <summary>
/// Stands in for the detector of a text's language among the languages added to it (ISO 639-3
/// codes such as "deu"); this stand-in finds none.
/// </summary>
public class LanguageDetector
{
    private readonly HashSet<string> Languages = new();

    /// <summary>The convergence threshold of the probabilistic detector; kept for the callers.</summary>
    public double ConvergenceThreshold { get; set; } = 0.99999;

    /// <summary>The iteration limit of the probabilistic detector; kept for the callers.</summary>
    public int MaxIterations { get; set; } = 10000;

    /// <summary>The random seed of the probabilistic detector; kept for the callers.</summary>
    public int? RandomSeed { get; set; }

    /// <summary>Adds languages by their ISO 639-3 codes ("eng", "deu", …).</summary>
    public void AddLanguages(params string[] languages) => Languages.UnionWith(languages);

    /// <summary>Adds every language the detector knows; the stand-in knows none.</summary>
    public void AddAllLanguages() { }

    /// <summary>
    /// The ISO 639-3 code of the text's language, or null when none fits: always null here, as the
    /// detector itself can't be had.
    /// </summary>
    public string? Detect(string text) => null;
}
