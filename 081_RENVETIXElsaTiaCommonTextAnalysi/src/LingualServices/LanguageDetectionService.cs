/*
 * Detects the language of a text and returns it as a neutral CultureInfo. Each instance builds two
 * detectors with identical settings. One is limited to the languages the machine-learning service
 * supports, and the other holds every language the library knows. Detection tries the limited
 * detector first unless UseAllLanguages is set, then falls back to the full detector. It ends with
 * the invariant culture when neither result maps to a neutral culture.
 */
using RENVETIX.ElsaTia.Common.Services;
using LanguageDetection;
using NLog;
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public class LanguageDetectionService : CacheableServiceBase<LanguageDetectionService.Parameters, CultureInfo>
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        private readonly LanguageDetector LanguageDetector;
        private readonly LanguageDetector MlLanguageDetector;

        public struct Parameters : IEquatable<Parameters>
        {
            public string Text { get; set; }
            public bool UseAllLanguages { get; set; }

            public bool Equals(Parameters other)
            {
                return Text.Equals(other.Text);
            }
        }

        /// <summary>
        /// Machine-learning language codes are converted to three-letter ISO names, the form that
        /// Detect results are matched against below.
        /// </summary>
        public static readonly string[] SupportedLanguages = MachineLearningService.SupportedLanguages
            .Select(lang => new CultureInfo(lang).ThreeLetterISOLanguageName).ToArray();

        public LanguageDetectionService()
        {
            // Its settings match those of the full detector below; only the language set differs.
            MlLanguageDetector = new LanguageDetector()
            {
                ConvergenceThreshold = 0.9,
                MaxIterations = 50,
                RandomSeed = 1,
            };
            MlLanguageDetector.AddLanguages(SupportedLanguages);

            LanguageDetector = new LanguageDetector()
            {
                ConvergenceThreshold = 0.9,
                MaxIterations = 50,
                RandomSeed = 1,
            };
            LanguageDetector.AddAllLanguages();
        }

        public static CultureInfo Execute(Parameters parameters)
        {
            // Dispatches through the global registry and unwraps the Result of the returned
            // object.
            return ServiceRegistry.Global.ExecuteService<LanguageDetectionService, Parameters, CultureInfo>(parameters).Result;
        }

        /// <summary>
        /// Matches Chinese, Japanese, or Korean ideographs.
        /// </summary>
        private static readonly Regex cjkCharRegex = new Regex(@"\p{IsCJKUnifiedIdeographs}", RegexOptions.Compiled);

        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters.Text, "Text must not be null.");
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return ServiceMerit.Normal;
        }

        protected override CultureInfo InternalExecuteOverride(Parameters parameters)
        {
            CultureInfo result = null;

            if (!parameters.UseAllLanguages)
            {
                var language = MlLanguageDetector.Detect(parameters.Text);
                if (!string.IsNullOrEmpty(language))
                {
                    // Example: a detected code "deu" selects the neutral culture whose
                    // ThreeLetterISOLanguageName is "deu". A code with no matching neutral culture
                    // leaves result null, which sends the text on to the full detector.
                    result = CultureInfo.GetCultures(CultureTypes.NeutralCultures)
                        .FirstOrDefault(c => c.ThreeLetterISOLanguageName == language);
                }
            }

            if (result != null)
            {
                return result;
            }

            // Reached when UseAllLanguages is set or the limited detector found nothing usable.
            var fallbackLanguage = LanguageDetector.Detect(parameters.Text);
            if (!string.IsNullOrEmpty(fallbackLanguage))
            {
                result = CultureInfo.GetCultures(CultureTypes.NeutralCultures)
                    .FirstOrDefault(c => c.ThreeLetterISOLanguageName == fallbackLanguage);

            }

            // Never returns null; undetected or unmatched text yields InvariantCulture.
            return result ?? CultureInfo.InvariantCulture;
        }
    }
}
