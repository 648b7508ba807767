using System;
using System.Collections.Generic;
using System.Linq;
using Lingua;

namespace LanguageDetection;

/// <summary>
/// Detects the language of a text among the languages added to it, and names it by its ISO 639-3
/// code (for example "deu" for German), or null when no added language fits.
/// </summary>
public class LanguageDetector
{
    private readonly HashSet<Language> Languages = new();
    private Lingua.LanguageDetector? Detector;
    private readonly object SyncLock = new();

    /// <summary>
    /// The convergence threshold of the probabilistic detector that this library stands in for;
    /// kept for the callers, the detection here does not iterate.
    /// </summary>
    public double ConvergenceThreshold { get; set; } = 0.99999;

    /// <summary>
    /// The iteration limit of the probabilistic detector; kept for the callers, see
    /// <see cref="ConvergenceThreshold"/>.
    /// </summary>
    public int MaxIterations { get; set; } = 10000;

    /// <summary>
    /// The random seed of the probabilistic detector; kept for the callers. The detection here is
    /// repeatable without it.
    /// </summary>
    public int? RandomSeed { get; set; }

    /// <summary>
    /// Adds languages by their ISO 639-3 codes ("eng", "deu", …); codes that no supported language
    /// has are left out.
    /// </summary>
    public void AddLanguages(params string[] languages)
    {
        lock (SyncLock)
        {
            foreach (var code in languages)
            {
                if (Enum.TryParse<IsoCode6393>(code, true, out var isoCode) && isoCode != IsoCode6393.None)
                {
                    Languages.Add(LanguageInfo.GetByIsoCode6393(isoCode));
                }
            }

            Detector = null;
        }
    }

    /// <summary>
    /// Adds every supported language.
    /// </summary>
    public void AddAllLanguages()
    {
        lock (SyncLock)
        {
            Languages.UnionWith(LanguageInfo.All());
            Detector = null;
        }
    }

    /// <summary>
    /// The ISO 639-3 code (lower case) of the text's language, or null when the text is empty,
    /// no language was added, or none fits.
    /// </summary>
    public string? Detect(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return null;
        }

        Lingua.LanguageDetector detector;
        lock (SyncLock)
        {
            if (Languages.Count == 0)
            {
                return null;
            }

            // Lingua needs at least two languages to choose between.
            detector = Detector ??= Languages.Count == 1
                ? LanguageDetectorBuilder.FromLanguages(Languages.Single(), Languages.Single() == Language.English ? Language.German : Language.English).Build()
                : LanguageDetectorBuilder.FromLanguages(Languages.ToArray()).Build();
        }

        var language = detector.DetectLanguageOf(text);
        if (language == Language.Unknown || !Languages.Contains(language))
        {
            return null;
        }

        return LanguageInfo.IsoCode6393(language).ToString().ToLowerInvariant();
    }
}
