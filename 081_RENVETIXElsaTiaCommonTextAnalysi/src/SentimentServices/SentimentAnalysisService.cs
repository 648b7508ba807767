/*
 * Runs sentiment analysis over grouped document segments and gathers the segments whose sentiment
 * was requested. The static Execute validates the parameters and reports progress once per
 * segment. For each segment it asks the global service registry to run a SentimentAnalysisService.
 * A result whose sentiment is in the requested set becomes a match covering the whole segment,
 * filed under that segment's document. Cancellation clears everything gathered and stops both
 * loops.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices
{
    public abstract class SentimentAnalysisService : ServiceBase<SentimentAnalysisService.SentimentServiceParameters, SentimentAnalysisTextMatch>
    {
        /// <summary>
        /// Per-segment input for the registered implementation: the segment, its culture and the
        /// analysis extent.
        /// </summary>
        public struct SentimentServiceParameters
        {
            public ITextContainer TextContainerWithMatches { get; set; }
            public CultureInfo CultureInfo { get; set; }
            public ContentExtent ContentExtent { get; set; }
        }

        /// <summary>
        /// Only the segment's content is checked, so a segment without content is rejected before
        /// analysis.
        /// </summary>
        protected override void CheckParameters(SentimentServiceParameters parameters)
        {
            Contract.RequiresNotNull(parameters.TextContainerWithMatches.Content, nameof(parameters.TextContainerWithMatches.Content));
        }

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public static TextAnalysisResult Execute(SentimentAnalysisParameter analysisParameters)
        {
            if (Log.IsTraceEnabled)
            {
                Log.Trace("Executing sentiment analysis");
            }

            Contract.RequiresNotNull(analysisParameters, nameof(analysisParameters));
            Contract.RequiresNotNull(analysisParameters.ContentExtent, nameof(analysisParameters.ContentExtent));
            Contract.RequiresNotNull(analysisParameters.DocumentContents, nameof(analysisParameters.DocumentContents));
            Contract.RequiresNotNull(analysisParameters.Sentiments, nameof(analysisParameters.Sentiments));

            var canceled = false;
            var lastProgressValue = 0.0;

            if (analysisParameters.WorkClient != null)
            {
                // Progress starts at 0 with MaxProgressValue as its upper bound, and each segment
                // later adds 1.
                analysisParameters.WorkClient.SetProgress(0, analysisParameters.MaxProgressValue, 0);
            }

            var result = new TextAnalysisResult();

            foreach (var textContainerGroup in analysisParameters.GroupedDocumentTextSegments)
            {
                if (Log.IsTraceEnabled)
                {
                    Log.Trace("Checking {Count} text containers...", textContainerGroup.Value.Count);
                }

                foreach (var textContainerWithMatches in textContainerGroup.Value)
                {
                    var serviceParameters = new SentimentServiceParameters
                    {
                        ContentExtent = analysisParameters.ContentExtent,
                        CultureInfo = textContainerWithMatches.CultureInfo,
                        TextContainerWithMatches = textContainerWithMatches
                    };

                    if (analysisParameters.WorkClient != null)
                    {
                        // Progress is advanced before the cancel check, so a cancel seen at the
                        // n-th segment leaves progress at n.
                        lastProgressValue++;
                        analysisParameters.WorkClient.SetProgress(lastProgressValue);
                        if (analysisParameters.WorkClient.IsCanceled)
                        {
                            canceled = true;
                            // On cancel the partial result is cleared and marked unsuccessful, so
                            // callers get an empty failed result. The break leaves only the inner
                            // loop; the canceled flag ends the outer one.
                            ResetResult(result);
                            break;
                        }
                    }

                    if (Log.IsTraceEnabled)
                    {
                        Log.Trace("Executing sentiment analysis for {TextContainer}...", textContainerWithMatches.DocumentGuid);
                    }

                    var serviceResult = ServiceRegistry.Global.ExecuteService<
                        SentimentAnalysisService,
                        SentimentServiceParameters,
                        SentimentAnalysisTextMatch>(serviceParameters);

                    // A null result, or a sentiment outside the requested set, adds nothing for
                    // this segment.
                    if (serviceResult.Result != null && analysisParameters.Sentiments.Contains(serviceResult.Result.Sentiment))
                    {
                        // The used models are copied into new MachineLearningModel instances
                        // carrying only Language and Large.
                        var usedModels = serviceResult.Result.UsedModels.Select(usedMachineLearningModel => new MachineLearningModel
                                                                                                            {
                                                                                                                Language = usedMachineLearningModel.Language,
                                                                                                                Large = usedMachineLearningModel.Large
                                                                                                            })
                                                     .ToList();

                        // The range runs from 0 over the segment's length, so the match covers the
                        // whole segment.
                        var match = new SentimentAnalysisTextMatch(
                            textContainerWithMatches,
                            serviceResult.Result.Sentiment,
                            0.RangeWithLength(textContainerWithMatches.RangeInsideContainer.Length),
                            usedModels);

                        var textMatches = new List<ITextMatch>
                                          {
                                              match
                                          };

                        var textMatch = new TextContainerWithMatches(textContainerWithMatches, textMatches);

                        var documentGuid = textContainerWithMatches.DocumentGuid;

                        // Results are keyed by document GUID, so all segments of one document
                        // gather under the same key.
                        result.AddTextContainer(documentGuid, textMatch);
                    }
                }

                if (canceled)
                {
                    break;
                }
            }

            return result;
        }

        private static void ResetResult(TextAnalysisResult result)
        {
            result.Success = false;
            result.DocumentsAndMatches.Clear();
        }
    }
}
