/*
 * Carries the content extent and document contents passed to the base analysis parameter, plus the
 * sentiments list for sentiment analysis, settable only inside this class.
 */
using System;
using System.Collections.Generic;

using RENVETIX.ElsaTia.Common.Text;

using RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
	public class SentimentAnalysisParameter : TextAnalysisParameter
	{
		public List<Sentiment> Sentiments { get; private set; }

		public SentimentAnalysisParameter(ContentExtent contentExtent, IDictionary<Guid, String> documentContents, List<Sentiment> sentiments) : base(contentExtent, documentContents)
		{
			Sentiments = sentiments;
		}
	}
}
