/*
 * Splits content into word lexemes without linguistic analysis and reports Fallback merit for
 * every parameter set. Each word segment becomes a lexeme whose original and content text are
 * identical and whose part of speech is unknown. Segmentation is delegated to
 * SegmentationService.Execute.
 */
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;
using System.Collections.Generic;
using System.Globalization;
using System;
using CodeUnitRange = RENVETIX.ElsaTia.Common.MachineLearning.CodeUnitRange;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public class FallbackLexemisationService : LexemisationService
    {
        protected override ServiceMerit InternalQueryMerit(LexemisationServiceParameters parameters)
        {
            return ServiceMerit.Fallback;
        }

        protected override IReadOnlyList<Lexeme> InternalExecute(LexemisationServiceParameters parameters)
        {
            var result = new List<Lexeme>();

            // Without a culture in the parameters, segmentation runs with the neutral culture
            // built from "en" through NlsNeutral.
            var cultureInfo = new CultureInfo("en".NlsNeutral());
            if (parameters.CultureInfo != null)
            {
                cultureInfo = parameters.CultureInfo;
            }
            // A fresh GUID serves as the document id for this call. Each lexeme's range is copied
            // field by field from the container's AbsoluteRange into the machine-learning
            // CodeUnitRange type.
            var textContainers = SegmentationService.Execute(cultureInfo, Guid.NewGuid(), parameters.Content,
                ContentExtent.Word, 0);
            foreach (var textContainer in textContainers)
            {
                var lexeme = new Lexeme();
                lexeme.Original = textContainer.Content;
                lexeme.Content = textContainer.Content;
                lexeme.PartOfSpeech = PartOfSpeech.Unknown;
                var range = new CodeUnitRange();
                range.Start = textContainer.AbsoluteRange.Start;
                range.Length = textContainer.AbsoluteRange.Length;
                lexeme.Range = range;
                result.Add(lexeme);
            }

            return result;
        }
    }
}
