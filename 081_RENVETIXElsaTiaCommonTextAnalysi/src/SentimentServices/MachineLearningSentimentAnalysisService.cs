/*
 * Runs sentiment analysis through the shared machine-learning service. InternalQueryMerit reports
 * Normal only for supported languages at sentence or paragraph extent. InternalExecute sends the
 * container's content to the NLP service and maps the returned label to this library's Sentiment
 * values. It copies the language and size of each model used, then wraps all of it in a
 * SentimentAnalysisTextMatch for the same container.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Services;
using MachineLearningSentiment = RENVETIX.ElsaTia.Common.MachineLearning.Sentiment;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices
{
    public class MachineLearningSentimentAnalysisService : SentimentAnalysisService
    {
        #region Service

        /// <inheritdoc/>
        protected override ServiceMerit InternalQueryMerit(SentimentServiceParameters parameters)
        {
            // Matches on the two-letter ISO language code, so any English culture such as en-US or
            // en-GB is checked as "en". Every other extent is Uncapable, even in a supported
            // language.
            return MachineLearningService.SupportedLanguages.Contains(parameters.CultureInfo.TwoLetterISOLanguageName) &&
                (parameters.ContentExtent == ContentExtent.Sentence || parameters.ContentExtent == ContentExtent.Paragraph) ?
                    ServiceMerit.Normal :
                    ServiceMerit.Uncapable;
        }

        /// <inheritdoc/>
        protected override SentimentAnalysisTextMatch InternalExecute(SentimentServiceParameters parameters)
        {
            // This is set only inside the callback below, so if that callback never runs, null is
            // returned.
            SentimentAnalysisTextMatch result = null;

            MachineLearningService.Execute(nlpService =>
            {
                var sentiment = nlpService.SentimentAnalysis(parameters.TextContainerWithMatches.Content, parameters.CultureInfo, out var usedMachineLearningModels);

                // Any label other than Negative or Positive falls back to Neutral.
                var sentimentCategoryType = Sentiment.Neutral;
                if (sentiment == MachineLearningSentiment.Negative)
                {
                    sentimentCategoryType = Sentiment.Negative;
                }
                else if (sentiment == MachineLearningSentiment.Positive)
                {
                    sentimentCategoryType = Sentiment.Positive;
                }

                // A null model list becomes an empty list, so the match always receives a non-null
                // collection.
                var usedModels = usedMachineLearningModels != null ? usedMachineLearningModels
                                                                                                .Select(usedMachineLearningModel =>
                                                                                                new MachineLearningModel
                                                                                                {
                                                                                                    Language = usedMachineLearningModel.Language,
                                                                                                    Large = usedMachineLearningModel.Large
                                                                                                })
                                                                                                .ToList()
                                                                                    : new();

                result = new SentimentAnalysisTextMatch(parameters.TextContainerWithMatches, sentimentCategoryType, usedModels);
            });

            return result;
        }
        #endregion
    }
}
