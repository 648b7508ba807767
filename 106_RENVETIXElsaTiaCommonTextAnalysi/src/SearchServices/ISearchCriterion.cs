using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    /// <summary>
    /// One <see cref="ISearchCriterion"/> of a search condition.
    /// </summary>
    public interface ISearchCriterion
    {
        /// <summary>
        /// Returns the matches of this criterion within the given container.
        /// </summary>
        IReadOnlyList<ITextMatch> Match(ITextContainer textContainer);
    }
}
