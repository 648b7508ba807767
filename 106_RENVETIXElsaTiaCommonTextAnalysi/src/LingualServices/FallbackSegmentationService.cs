/*
 * Splits a document into text containers with the plain TextSplitter: one container per non-empty
 * paragraph, sentence or word range, or a single container for the whole document. It reports
 * Normal merit for paragraphs and Fallback for every other extent, including extents for which it
 * produces nothing.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public class FallbackSegmentationService : SegmentationService
    {
        protected override ServiceMerit InternalQueryMerit(SegmentationServiceParameters parameters)
        {
            if (parameters.ContentExtent != ContentExtent.Paragraph)
                return ServiceMerit.Fallback;
            return ServiceMerit.Normal;
        }

        protected override List<ITextContainer> InternalExecute(SegmentationServiceParameters parameters)
        {
            var containers = new List<ITextContainer>();
            var documentTextContainer = new TextContainer(parameters.DocumentGuid, parameters.DocumentContent);
            var documentContent = parameters.DocumentContent;
            var extent = parameters.ContentExtent;
            // Whole needs no splitting; the one container spans the document's absolute range.
            if (extent == ContentExtent.Whole)
            {
                containers.Add(new TextContainer(documentTextContainer, documentTextContainer.AbsoluteRange));
            }
            else
            {
                // Starts empty, so extents without a case below, such as Line or Chapter, yield an
                // empty list instead of an error.
                IEnumerable<Range> ranges = new List<Range>();
                switch (extent)
                {
                    case ContentExtent.Paragraph:
                        ranges = TextSplitter.GetParagraphs(documentContent, true);
                        break;
                    case ContentExtent.Sentence:
                        ranges = TextSplitter.GetSentences(documentContent, true);
                        break;
                    case ContentExtent.Word:
                        ranges = TextSplitter.GetWords(documentContent, true);
                        break;
                }

                using (UsageTracker.Create(@"DocumentSplitter"))
                {
                    // Zero-length ranges are dropped, and each remaining range becomes a child
                    // container of the document container.
                    containers.AddRange(
                        from range in ranges
                        where range.Length > 0
                        select new TextContainer(documentTextContainer, range));
                }
            }

            return containers;
        }
    }
}
