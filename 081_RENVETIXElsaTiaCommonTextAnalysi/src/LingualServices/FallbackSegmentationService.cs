/*
 * Breaks a document string into containers by target extent using TextSplitter. Each non-empty
 * range is wrapped in a TextContainer that points at a container holding the whole document. The
 * service claims Normal merit for paragraphs and Fallback merit for every other extent.
 */
using System;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    /// <summary>
    /// Fallback service for breaking a document into paragraphs, sentences or words.
    /// </summary>
    public class FallbackSegmentationService : SegmentationService
    {
        protected override ServiceMerit InternalQueryMerit(SegmentationServiceParameters parameters)
        {
            // Example: Paragraph yields Normal, while Sentence, Word and Document yield Fallback.
            if (parameters.ContentExtent != ContentExtent.Paragraph)
            {
                return ServiceMerit.Fallback;
            }

            return ServiceMerit.Normal;
        }

        protected override List<ITextContainer> InternalExecute(SegmentationServiceParameters parameters)
        {
            var textContainers = new List<ITextContainer>();
            var documentTextContainer = new TextContainer(parameters.DocumentGuid, parameters.DocumentContent);
            var documentTextToSegment = parameters.DocumentContent;

            var targetExtent = parameters.ContentExtent;

            // The Document extent returns exactly one container spanning the whole absolute range,
            // and no length filter applies, so even an empty document yields one.
            if (targetExtent == ContentExtent.Document)
            {
                textContainers.Add(new TextContainer(documentTextContainer, documentTextContainer.AbsoluteRange));
            }
            else
            {
                // Despite its name this holds paragraph, sentence or word ranges. Any other extent
                // leaves it empty, so the result is an empty list.
                IEnumerable<Range> wordRanges = new List<Range>();

                switch (targetExtent)
                {
                    case ContentExtent.Paragraph:
                        wordRanges = TextSplitter.GetParagraphs(documentTextToSegment, true);
                        break;
                    case ContentExtent.Sentence:
                        wordRanges = TextSplitter.GetSentences(documentTextToSegment, true);
                        break;
                    case ContentExtent.Word:
                        wordRanges = TextSplitter.GetWords(documentTextToSegment, true);
                        break;
                }

                // Zero-length ranges are dropped so no empty segments reach callers.
                textContainers.AddRange(wordRanges.Where(range => range.Length > 0).Select(range => new TextContainer(documentTextContainer, range)));
            }
            return textContainers;
        }
    }
}
