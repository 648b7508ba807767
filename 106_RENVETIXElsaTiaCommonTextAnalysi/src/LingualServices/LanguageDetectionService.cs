/*
 * Detects a text's language and returns it as a neutral CultureInfo, or InvariantCulture when
 * nothing matches, so the result is never null. The static Execute runs it through the global
 * service registry and blocks on the result.
 */
using System;
using System.Globalization;
using System.Linq;
using LanguageDetection;
using Microsoft.Extensions.Caching.Memory;
using NLog;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public class LanguageDetectionService : CacheableServiceBase<LanguageDetectionService.Parameters, CultureInfo>
    {
        private readonly LanguageDetector LanguageDetector;
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Two values are equal when their Text strings are equal, compared ordinally and
        /// case-sensitively.
        /// </summary>
        public struct Parameters : IEquatable<Parameters>
        {
            public string Text { get; set; }

            public bool Equals(Parameters other)
            {
                return Text.Equals(other.Text);
            }
        }

        public LanguageDetectionService()
        {
            LanguageDetector = new LanguageDetector();
            LanguageDetector.ConvergenceThreshold = 0.9;
            LanguageDetector.MaxIterations = 50;
            // A fixed seed makes repeated detections of the same text return the same language.
            LanguageDetector.RandomSeed = 1;
            LanguageDetector.AddAllLanguages();
        }

        public static CultureInfo Execute(LanguageDetectionService.Parameters parameters)
        {
            return ServiceRegistry.Global.ExecuteService<LanguageDetectionService, Parameters, CultureInfo>(parameters)
                .Result;
        }

        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters.Text, @"Text must not be null.");
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return ServiceMerit.Normal;
        }

        protected override CultureInfo InternalExecuteOverride(Parameters parameters)
        {
            CultureInfo result = null;
            string threeLetterLanguage = LanguageDetector.Detect(parameters.Text);
            if (!string.IsNullOrEmpty(threeLetterLanguage))
            {
                // The detected code is matched against the neutral cultures'
                // ThreeLetterISOLanguageName and the first match wins; for example "deu" gives
                // German.
                result = CultureInfo.GetCultures(CultureTypes.NeutralCultures).FirstOrDefault(c =>
                    c.ThreeLetterISOLanguageName == threeLetterLanguage);
            }

            // An empty detection, or a code that no neutral culture has, ends here.
            if (result == null)
            {
                return CultureInfo.InvariantCulture;
            }
            return result;
        }
    }
}
