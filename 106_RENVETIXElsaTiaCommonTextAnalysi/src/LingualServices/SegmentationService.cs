/*
 * Base for services that split a document's content into text containers. Its static entry point
 * packs the arguments into a parameter struct, runs whichever segmentation service the global
 * registry selects, and blocks until the result is ready.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public abstract class SegmentationService : ServiceBase<SegmentationService.SegmentationServiceParameters, List<ITextContainer>>
    {
        protected override void CheckParameters(SegmentationServiceParameters parameters)
        {
            // The guid, content and extent are checked; the culture is not, so it may be null.
            Contract.RequiresNotNull(parameters.DocumentGuid, nameof(parameters.DocumentGuid));
            Contract.RequiresNotNull(parameters.DocumentContent, nameof(parameters.DocumentContent));
            Contract.RequiresNotNull(parameters.ContentExtent, nameof(parameters.ContentExtent));
        }

        public static List<ITextContainer> Execute(CultureInfo info, Guid documentGuid, string documentContent, ContentExtent contentExtent)
        {
            var parameters = new SegmentationServiceParameters
            {
                CultureInfo = info,
                DocumentGuid = documentGuid,
                DocumentContent = documentContent,
                ContentExtent = contentExtent
            };

            // Result waits synchronously, so the caller's thread is held until segmentation
            // finishes.
            List<ITextContainer> result =
                ServiceRegistry.Global.ExecuteService<SegmentationService, SegmentationServiceParameters, List<ITextContainer>>(parameters)
                    .Result;

            return result;
        }

        public struct SegmentationServiceParameters
        {
            public Guid DocumentGuid;
            public string DocumentContent;
            public ContentExtent ContentExtent;
            public CultureInfo CultureInfo;
        }
    }
}
