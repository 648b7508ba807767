/*
 * A text match that also carries a sentiment and the machine-learning models used to determine it.
 * Both constructors pass the container's full content as the match text. One uses an empty range
 * and the other a given range, which the analysis service sets to span the whole segment.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices
{
    public class SentimentAnalysisTextMatch : TextMatch
    {
        /// <summary>
        /// Assigned only in the constructors; the private setter keeps it fixed from outside.
        /// </summary>
        public Sentiment Sentiment { get; private set; }
        public ICollection<MachineLearningModel> UsedModels { get; }

        /// <summary>
        /// Uses Range.Empty, so the match carries no position inside the container.
        /// </summary>
        public SentimentAnalysisTextMatch(ITextContainer textContainerWithMatches,
            Sentiment sentiment,
            ICollection<MachineLearningModel> usedMachineLearningModels) : base(textContainerWithMatches, Range.Empty, textContainerWithMatches.Content)
        {
            Sentiment = sentiment;
            UsedModels = usedMachineLearningModels;
        }

        public SentimentAnalysisTextMatch(ITextContainer textContainerWithMatches,
            Sentiment sentiment,
            Range range,
            ICollection<MachineLearningModel> usedMachineLearningModels) : base(textContainerWithMatches, range, textContainerWithMatches.Content)
        {
            Sentiment = sentiment;
            UsedModels = usedMachineLearningModels;
        }
    }
}
