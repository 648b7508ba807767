/*
 * Splits a document into sentence or word containers using ICU boundary analysis for the request's
 * culture, keeping only non-empty ranges.
 */
using System.Collections.Generic;
using System.Linq;
using Icu;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public class ICUSegmentationService : SegmentationService
    {
        protected override ServiceMerit InternalQueryMerit(SegmentationServiceParameters parameters)
        {
            // Returns Normal only for Sentence or Word with a culture given; InternalExecute
            // builds the ICU locale from that culture without a null check of its own.
            if (parameters.ContentExtent != ContentExtent.Sentence && parameters.ContentExtent != ContentExtent.Word)
                return ServiceMerit.Uncapable;
            if (parameters.CultureInfo == null)
                return ServiceMerit.Uncapable;
            return ServiceMerit.Normal;
        }

        protected override List<ITextContainer> InternalExecute(SegmentationServiceParameters parameters)
        {
            var containers = new List<ITextContainer>();
            var documentTextContainer = new TextContainer(parameters.DocumentGuid, parameters.DocumentContent);
            using (UsageTracker.Create(@"ICUSegmentationService"))
            {
                // The locale is built from the three-letter ISO name, for example "eng" for
                // English.
                var culture = new Locale(parameters.CultureInfo.ThreeLetterISOLanguageName);
                // Each ICU boundary's start and end become a Range; zero-length ones are filtered
                // out next.
                var ranges = from boundary in ICUTextSplitter.Split(parameters.DocumentContent, culture,
                        parameters.ContentExtent)
                    select Range.StartEnd(boundary.Start, boundary.End);

                containers.AddRange(
                    from range in ranges
                    where range.Length > 0
                    select new TextContainer(documentTextContainer, range));
            }

            return containers;
        }
    }
}
