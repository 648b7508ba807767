/*
 * Splits a document's text into word, sentence, line, paragraph or chapter ranges as a registry
 * service. Execute first detects the text's language through LanguageDetectionService. Words and
 * sentences then go to the ICU splitter with that culture, while lines, paragraphs and chapters go
 * to TextSplitter, which takes no culture. InternalExecute turns whatever Execute yields into a
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Icu;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public class BoundaryService : ServiceBase<BoundaryService.BoundaryServiceParameters, List<Range>>
    {
        public struct BoundaryServiceParameters
        {
            public Guid DocumentGuid;
            public string DocumentContent;
            public ContentExtent ContentExtent;
        }

        protected override void CheckParameters(BoundaryServiceParameters parameters)
        {
            Contract.RequiresNotNull(parameters.DocumentGuid, nameof(parameters.DocumentGuid));
            Contract.RequiresNotNull(parameters.DocumentContent, nameof(parameters.DocumentContent));
            Contract.RequiresNotNull(parameters.ContentExtent, nameof(parameters.ContentExtent));
        }

        protected override ServiceMerit InternalQueryMerit(BoundaryServiceParameters parameters)
        {
            // Each extent that Execute has a branch for reports Normal; any other extent, such as
            // Whole, reports Uncapable.
            switch (parameters.ContentExtent)
            {
                case ContentExtent.Word:
                case ContentExtent.Sentence:
                case ContentExtent.Paragraph:
                case ContentExtent.Line:
                case ContentExtent.Chapter:
                    return ServiceMerit.Normal;
                default:
                    return ServiceMerit.Uncapable;
            }
        }

        public static IEnumerable<Range> Execute(BoundaryServiceParameters parameters)
        {
            var languageParams = new LanguageDetectionService.Parameters {Text = parameters.DocumentContent};
            // Detection runs before the switch for every extent, though only the Word and Sentence
            // branches use the culture; the detector returns InvariantCulture instead of null when
            // it finds nothing.
            var culture = LanguageDetectionService.Execute(languageParams);
            switch (parameters.ContentExtent)
            {                                
                case ContentExtent.Word:
                case ContentExtent.Sentence:
                    return ICUTextSplitter.Split(parameters.DocumentContent, culture, parameters.ContentExtent);
                case ContentExtent.Line:
                    return TextSplitter.GetLines(parameters.DocumentContent, true);
                case ContentExtent.Paragraph:
                    return TextSplitter.GetParagraphs(parameters.DocumentContent, true);
                case ContentExtent.Chapter:
                    return TextSplitter.GetChapters(parameters.DocumentContent, true);
                // Only extents that InternalQueryMerit rejects land here; the null passes through
                // InternalExecute's null-conditional ToList, so the result is null rather than an
                // empty list.
                default:
                    return null;
            }
        }

        protected override List<Range> InternalExecute(BoundaryServiceParameters parameters)
        {
            return Execute(parameters)?.ToList();
        }

        private static IEnumerable<Range> RangesForBoundaries(IEnumerable<Boundary> boundaries)
        {
            var ranges = new List<Range>();
            foreach (var boundary in boundaries)
            {
                var range = Range.StartEnd(boundary.Start, boundary.End);
                ranges.Add(range);
            }

            return ranges;
        }
    }
}
