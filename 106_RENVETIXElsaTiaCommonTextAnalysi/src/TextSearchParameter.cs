/*
 * Adds an ISearchCriterion to the base text analysis parameter. The criterion is stored as passed
 * and can only be set through the constructor.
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

        public TextSearchParameter(ContentExtent contentExtent, IDictionary<Guid, string> documentContents,
            ISearchCriterion searchCriterion)
            : base(contentExtent, documentContents)
        {
            SearchCriterion = searchCriterion;
        }
    }
}
