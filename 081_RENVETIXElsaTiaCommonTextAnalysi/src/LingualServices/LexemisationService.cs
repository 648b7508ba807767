/*
 * Abstract base for services that turn text into lexemes. The two static Execute overloads build
 * the parameter struct, ask the global registry for an implementation, and run it through its
 * Execute method.
 */
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Services;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public abstract class LexemisationService : ServiceBase<LexemisationService.LexemisationServiceParameters, IReadOnlyList<Lexeme>>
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
            // Content must be non-empty; culture, document id and range are not checked here.
            Contract.RequiresNotEmpty(parameters.Content, nameof(parameters.Content));
        }

        public static IReadOnlyList<Lexeme> Execute(string content, CultureInfo cultureInfo)
        {
            // This overload leaves DocumentGuid and RangeInParent at their default values.
            var lexemisationParameters = new LexemisationServiceParameters()
            {
                Content = content,
                CultureInfo = cultureInfo,
            };

            return ServiceRegistry.Global.GetService<LexemisationService, LexemisationServiceParameters>(lexemisationParameters).Execute(lexemisationParameters);
        }

        public static IReadOnlyList<Lexeme> Execute(ITextContainer textContainer)
        {
            // CultureInfo comes from the container and may be null, in which case
            // FallbackLexemisationService uses the neutral culture built from "en". RangeInParent
            // takes the container's range inside its parent.
            var lexemisationParameters = new LexemisationServiceParameters()
            {
                DocumentGuid = textContainer.DocumentGuid,
                Content = textContainer.Content,
                CultureInfo = textContainer.CultureInfo,
                RangeInParent = textContainer.RangeInsideContainer,
            };

            return ServiceRegistry.Global.GetService<LexemisationService, LexemisationServiceParameters>(lexemisationParameters).Execute(lexemisationParameters);
        }
    }
}
