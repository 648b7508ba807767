using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    ///<summary>
    /// In SearchServices, the SearchCriteria is the <c>Leaf</c>(a.k.a. <c>Terminal</c>)
    ///element, in which actual searching work happens. <br></br>
    ///For example, if you conduct a search like <c>element_1 AND element_2 AND element_3 AND element_4</c>.
    ///Then the search criteria is a character, word, substring, and so on.
    ///</summary>
    ///<see cref="ISearchTreeItem"/>
    public interface ISearchCriterion
    {
        /// <summary>
        /// Match target from the textContainer,
        /// and return a list of matches.
        /// </summary>
        /// <param name="textContainer">a textContainer to search in</param>
        /// <returns><type cref="List{T}"/></returns>
        IReadOnlyList<ITextMatch> Match(ITextContainer textContainer);
    }
}
