/*
 * Turns text into lexemes by segmenting it into words through SegmentationService, reporting
 * Fallback merit for every request.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;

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
            var lexemes = new List<Lexeme>();
            // Without a culture in the parameters, segmentation runs with a culture built from
            // "en".
            var cultureInfo = new CultureInfo("en".NlsNeutral());
            if (parameters.CultureInfo != null)
            {
                cultureInfo = parameters.CultureInfo;
            }

            // Each call uses a new Guid; the resulting lexemes don't carry it.
            var dummyGuid = Guid.NewGuid();
            var container = SegmentationService.Execute(cultureInfo, dummyGuid,
                parameters.Content, ContentExtent.Word);
            // Each word segment becomes one lexeme. Its Original and Content are both the segment
            // text, and its range copies the segment's absolute start and length.
            foreach (var item in container)
            {
                var lexeme = new Lexeme();
                lexeme.Original = item.Content;
                lexeme.Content = item.Content;
                var range = new CodeUnitRange();
                range.Start = item.AbsoluteRange.Start;
                range.Length = item.AbsoluteRange.Length;
                lexeme.Range = range;
                lexemes.Add(lexeme);
            }
            return lexemes;
        }
    }
}
