/*
 * Registers one maintenance command per content extent that splits typed text into text
 * containers, and sends all segmentation through the global service registry via the static
 * Execute. Execute packs culture, document id, content, extent and minimum paragraph length into a
 * SegmentationServiceParameters value. It returns the List<ITextContainer> taken from the
 * registry's ServiceResult. The commands call Execute with an English culture and a new Guid, then
 * print each container's Content on its own line. CheckParameters holds the contract checks on the
 * parameter fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices
{
    public abstract class  SegmentationService : ServiceBase<SegmentationService.SegmentationServiceParameters, List<ITextContainer>>
    {
        #region Segregation Service

        protected SegmentationService()
        {
            IMaintenanceService? maintenance = IMaintenanceService.Global;
            if (maintenance != null)
            {
                INodeGroup topDomain = maintenance.GetOrAddNodeGroup(maintenance.GetOrAddNodeGroup(@"🧑‍🏫Text Analysis"), @"Segmentation Service");
                
                // Five extents are offered, which gives commands named "Split Word", "Split
                // Paragraph", "Split Sentence", "Split Paragraphs" and "Split Sentences" after the
                // enum names.
                foreach (ContentExtent contentExtent in new List<ContentExtent> { ContentExtent.Word, ContentExtent.Paragraph, ContentExtent.Sentence, ContentExtent.Paragraphs, ContentExtent.Sentences })
                {
                    // Since C# 5 a foreach variable is fresh on each pass, so every lambda keeps
                    // its own extent rather than the last one.
                    topDomain.AddCommand($"Split {contentExtent}", inputString =>
                    {
                        if (inputString == null)
                        {
                            return "No input";
                        }

                        Guid documentGuid = Guid.NewGuid();
                        // The minimum paragraph length is left at its default of 0 here.
                        List<ITextContainer>? textContainers = Execute(new CultureInfo("en"), documentGuid, inputString, contentExtent);

                        if (textContainers == null || textContainers.Count == 0)
                        {
                            return "No results";
                        }
                        else
                        {
                            // The output has one line per container, in the order the returned
                            // list holds them.
                            return string.Join(Environment.NewLine, textContainers.Select(textContainer => textContainer.Content));
                        }
                        
                    }, ValidValues.NonEmpty);
                }
            }
        }

        /// <inheritdoc cref="ServiceBase{TParameters,T}"/>
        protected override void CheckParameters(SegmentationServiceParameters parameters)
        {
            Contract.RequiresNotNull(parameters.DocumentGuid, nameof(parameters.DocumentGuid));
            Contract.RequiresNotNull(parameters.DocumentContent, nameof(parameters.DocumentContent));
            Contract.RequiresNotNull(parameters.ContentExtent, nameof(parameters.ContentExtent));
        }

        /// <summary>
        /// Splitter service
        /// </summary>
        /// <param name="info"> info for culture </param>
        /// <param name="documentGuid">document guid</param>
        public static List<ITextContainer> Execute(CultureInfo info, Guid documentGuid, string documentContent, ContentExtent contentExtent, int minimumParagraphLength = 0)
        {
            ServiceRegistry serviceRegistry = ServiceRegistry.Global;
         
            // All five fields are set, so a caller's minimumParagraphLength reaches the service
            // unchanged.
            SegmentationServiceParameters parameters = new()
            {
                CultureInfo = info,
                DocumentGuid = documentGuid,
                DocumentContent = documentContent,
                ContentExtent = contentExtent,
                MinimumParagraphLength = minimumParagraphLength,
            };

            // The registry is given this abstract type as the service key together with the packed
            // parameters, and the result is read from the returned ServiceResult with no further
            // checks.
            ServiceResult<SegmentationService, List<ITextContainer>> serviceResult = serviceRegistry.ExecuteService<SegmentationService, SegmentationServiceParameters, List<ITextContainer>>(parameters);

            return serviceResult.Result;
        }

        /// <summary>
        /// struct for treatment of Service parameters
        /// </summary>
        public struct SegmentationServiceParameters
        {
            /// <summary>
            /// Unique ID of individual document to work on.
            /// </summary>
            public Guid DocumentGuid;
            /// <summary>
            /// Content of the document
            /// </summary>
            public string DocumentContent;
            /// <summary>
            /// ContentExtent of the file parser
            /// </summary>
            public ContentExtent ContentExtent;
            /// <summary>
            /// Culture Info
            /// </summary>
            public CultureInfo CultureInfo;
            /// <summary>
            /// Minimum length of Paragraph allowed
            /// </summary>
            public int MinimumParagraphLength;
        }
        #endregion
    }
}
