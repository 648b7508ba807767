/*
 * Carries the content extent and document contents passed to the base analysis parameter, plus the
 * search criterion for text search, settable only inside this class.
 */
using System;
using System.Collections.Generic;

using RENVETIX.ElsaTia.Common.Text;

using RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
	public class TextSearchParameter : TextAnalysisParameter
	{
		public ISearchCriterion SearchCriterion { get; private set; }

		public TextSearchParameter(ContentExtent contentExtent, IDictionary<Guid, String> documentContents, ISearchCriterion searchCriterion) : base(contentExtent, documentContents)
		{
			SearchCriterion = searchCriterion;
		}
	}
}
