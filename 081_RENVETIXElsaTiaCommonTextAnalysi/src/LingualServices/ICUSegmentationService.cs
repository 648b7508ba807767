/*
 * Splits a document into sentences or words with ICUTextSplitter, using the culture from the
 * parameters. Each non-empty range is wrapped in a TextContainer over the whole document, and
 * every other extent is reported as Uncapable.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    /// <summary>
    /// Segmentation service for sentences and words, based on ICU framework Segment API.
    /// </summary>
    public class ICUSegmentationService : SegmentationService
    {
        protected override ServiceMerit InternalQueryMerit(SegmentationServiceParameters parameters)
        {
            // Example: Sentence or Word gives Normal; Paragraph or Document gives Uncapable.
            if (parameters.ContentExtent != ContentExtent.Sentence &&
                parameters.ContentExtent != ContentExtent.Word)
            {
                return ServiceMerit.Uncapable;
            }

            return ServiceMerit.Normal;
        }

        protected override List<ITextContainer> InternalExecute(SegmentationServiceParameters parameters)
        {
            var segments = new List<ITextContainer>();
            var documentTextContainer = new TextContainer(parameters.DocumentGuid, parameters.DocumentContent);

            var icuTextSegmentationResult =
                ICUTextSplitter.Split(
                    parameters.DocumentContent,
                    parameters.CultureInfo,
                    parameters.ContentExtent);

            // Zero-length ranges from the splitter are discarded; the remaining ranges are offsets
            // into DocumentContent.
            segments.AddRange(icuTextSegmentationResult.Where(range => range.Length > 0).Select(
                    r => new TextContainer(documentTextContainer, r)));


            return segments;
        }
    }
}
