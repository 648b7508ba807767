/*
 * Answers sentiment requests for sentence- or paragraph-sized text in the languages
 * MachineLearningService supports. The merit check returns Uncapable for other languages or
 * extents. InternalExecute opens a usage-tracker scope and passes a callback to
 * MachineLearningService.Execute. The callback runs the NLP sentiment analysis, maps its result
 * onto this namespace's Sentiment enum, and converts the models it reports into this assembly's
 * MachineLearningModel type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices
{
    public class MachineLearningSentimentAnalysisService : SentimentAnalysisService
    {
        #region Methods

        protected override ServiceMerit InternalQueryMerit(SentimentAnalysisService.SentimentServiceParameters parameters)
        {
            // For example, "de-DE" at Sentence extent gives Normal. "fr-FR" gives "fr", which is
            // not in the list, so it is Uncapable. Any Document or Word extent is Uncapable
            // whatever the language.
            if (!MachineLearningService.SupportedLanguages.Contains(parameters.CultureInfo.TwoLetterISOLanguageName)
                    || (parameters.ContentExtent != ContentExtent.Paragraph
                        && parameters.ContentExtent != ContentExtent.Sentence))
            {
                return ServiceMerit.Uncapable;
            }

            return ServiceMerit.Normal;
        }

        protected override SentimentAnalysisTextMatch InternalExecute(SentimentAnalysisService.SentimentServiceParameters parameters)
        {
            SentimentAnalysisTextMatch result = null;

            using (UsageTracker.Create("SentimentAnalysis"))
            {
                // result is assigned only inside the callback, so it stays null if the callback is
                // never invoked.
                MachineLearningService.Execute(nlpService =>
                {
                    IList<RENVETIX.ElsaTia.Common.MachineLearning.MachineLearningModel> usedModels;
                    var sentiment = nlpService.SentimentAnalysis(
                        parameters.TextContainerWithMatches.Content,
                        parameters.CultureInfo,
                        out usedModels);

                    // Any NLP sentiment other than Negative or Positive maps to Neutral.
                    var mappedSentiment = Sentiment.Neutral;
                    if (sentiment == RENVETIX.ElsaTia.Common.MachineLearning.Sentiment.Negative)
                        mappedSentiment = Sentiment.Negative;
                    else if (sentiment == RENVETIX.ElsaTia.Common.MachineLearning.Sentiment.Positive)
                        mappedSentiment = Sentiment.Positive;

                    // Copies Large and Language from the MachineLearning namespace's model type
                    // into the TextAnalysis type of the same name, which
                    // SentimentAnalysisTextMatch receives.
                    var usedMachineLearningModels = usedModels.Select(usedMachineLearningModel => new MachineLearningModel
                                                                                                      {
                                                                                                          Large = usedMachineLearningModel.Large,
                                                                                                          Language = usedMachineLearningModel.Language
                                                                                                      }).ToList();

                    result = new SentimentAnalysisTextMatch(parameters.TextContainerWithMatches, mappedSentiment, usedMachineLearningModels);
                });
            }

            // Returns the match built in the callback, with the analyzed container, the mapped
            // sentiment and the list of models used.
            return result;
        }

        #endregion // Methods
    }
}
