// Stand-in for the LanguageDetection library (namespace LanguageDetection), which no registry
// serves. It holds only what 081's LanguageDetectionService uses, and hands detection on to the
// served Lingua detector, among the languages added to it.
using System;
using System.Collections.Generic;
using System.Linq;
using Lingua;

namespace LanguageDetection;

/// <summary>
/// Stands in for the detector of a text's language among the languages added to it (ISO 639-3
/// codes such as "deu"); Lingua detects it.
/// </summary>
public class LanguageDetector
{
    private readonly HashSet<Language> Languages = new();
    private Lingua.LanguageDetector Detector;

    /// <summary>The convergence threshold of the probabilistic detector; Lingua has none.</summary>
    public double ConvergenceThreshold { get; set; } = 0.99999;

    /// <summary>The iteration limit of the probabilistic detector; Lingua has none.</summary>
    public int MaxIterations { get; set; } = 10000;

    /// <summary>The random seed of the probabilistic detector; Lingua's detection is repeatable without one.</summary>
    public int? RandomSeed { get; set; }

    /// <summary>Adds languages by their ISO 639-3 codes ("eng", "deu", …).</summary>
    public void AddLanguages(params string[] languages)
    {
        Languages.UnionWith(languages.Select(l => LanguageInfo.GetByIsoCode6393(Enum.Parse<IsoCode6393>(l, true))));
        Detector = null;
    }

    /// <summary>Adds every language the detector knows.</summary>
    public void AddAllLanguages()
    {
        Languages.UnionWith(LanguageInfo.All());
        Detector = null;
    }

    /// <summary>The ISO 639-3 code of the text's language among those added, or null when none fits.</summary>
    public string? Detect(string text)
    {
        // Lingua's low-accuracy mode goes by character trigrams, near the short n-grams of the
        // detector stood in for, and keeps the models of all languages near 60 MB instead of over 1 GB.
        Detector ??= LanguageDetectorBuilder.FromLanguages(Languages.ToArray()).WithLowAccuracyMode().Build();
        var language = Detector.DetectLanguageOf(text);
        return language == Language.Unknown ? null : LanguageInfo.IsoCode6393(language).ToString().ToLowerInvariant();
    }
}
