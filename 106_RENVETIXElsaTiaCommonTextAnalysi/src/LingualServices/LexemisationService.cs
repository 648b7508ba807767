/*
 * Abstract base for services that split content into lexemes. The two static Execute overloads
 * fill the parameters from a string and culture or from a text container, ask the global registry
 * for a service for them, and run it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public abstract class LexemisationService : ServiceBase<LexemisationService.LexemisationServiceParameters,
        IReadOnlyList<Lexeme>>
    {
        public struct LexemisationServiceParameters
        {
            public Guid DocumentGuid { get; set; }
            public Range RangeInParent { get; set; }
            public string Content { get; set; }
            public CultureInfo CultureInfo { get; set; }
        }

        protected override void CheckParameters(LexemisationServiceParameters parameters)
        {
            // Content must be non-empty; the other fields may stay at their defaults.
            Contract.RequiresNotEmpty(parameters.Content, nameof(parameters.Content));
        }

        /// <summary>
        /// Leaves DocumentGuid and RangeInParent at their defaults and passes a null culture
        /// through; FallbackLexemisationService treats that as English.
        /// </summary>
        public static IReadOnlyList<Lexeme> Execute(string content, CultureInfo cultureInfo)
        {
            var parameters = new LexemisationServiceParameters
            {
                Content = content,
                CultureInfo = cultureInfo,
            };

            return ServiceRegistry.Global.GetService<LexemisationService, LexemisationServiceParameters>(parameters)
                .Execute(parameters);
        }

        /// <summary>
        /// Copies the container's document Guid, content and culture, and its RangeInsideContainer
        /// as RangeInParent.
        /// </summary>
        public static IReadOnlyList<Lexeme> Execute(ITextContainer textContainer)
        {
            var parameters = new LexemisationServiceParameters
            {
                DocumentGuid = textContainer.DocumentGuid,
                Content = textContainer.Content,
                CultureInfo = textContainer.CultureInfo,
                RangeInParent = textContainer.RangeInsideContainer
            };

            return ServiceRegistry.Global.GetService<LexemisationService, LexemisationServiceParameters>(parameters)
                .Execute(parameters);
        }
    }
}
