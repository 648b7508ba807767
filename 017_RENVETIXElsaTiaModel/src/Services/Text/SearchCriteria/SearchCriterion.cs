/*
 * Base for search criteria: each holds a case-sensitivity flag and returns the ranges it matches
 * in a text segment.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Services.Text.SearchCriteria
{
    public abstract class SearchCriterion
    {
        public bool SearchCaseSensitive { get; set; }

        public abstract IEnumerable<Range> Match(TextSegment segment);
    }
}
