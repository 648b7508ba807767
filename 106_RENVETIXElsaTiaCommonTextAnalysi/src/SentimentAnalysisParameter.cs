/*
 * Carries the sentiment list for a sentiment analysis run, next to the content extent and document
 * texts held by the base TextAnalysisParameter.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
    /// <summary>
    /// parameter for Sentiment Analysis which contains a list of sentiment labels
    /// </summary>
    public class SentimentAnalysisParameter : TextAnalysisParameter
    {
        #region Constructors
        public SentimentAnalysisParameter(ContentExtent contentExtent, IDictionary<Guid, string> documentContents, List<Sentiment> sentiments)
             : base(contentExtent, documentContents)
        {
            // The list reference is stored as given, so the caller's later changes to that list
            // show through.
            Sentiments = sentiments;
        }

        #endregion // Constructors

        #region Properties
        public List<Sentiment> Sentiments { get; private set; }
        #endregion // Properties
    }

}
