using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.MachineLearning;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    /// <summary>
    ///In SearchServices, the SearchCriteria is the <c>Leaf</c>(a.k.a. <c>Terminal</c>)
    ///element, in which actual searching work happens. <br></br>
    ///For example, if you conduct a search like <c>element_1 AND element_2 AND element_3 AND element_4</c>.
    ///Then the search criteria is a character, word, substring, and so on.
    ///</summary>
    public interface ISearchTreeItem
    {
        /// <summary>
        /// Match operation, and return List of TextMatch out of this Match oeration
        /// </summary>
        IReadOnlyList<ITextMatch> Match(ITextContainer textContainer);

        /// <summary>
        /// The lexemes are handed to the item before Match is called.
        /// </summary>
        void SetLexemes(IReadOnlyList<Lexeme> lexemes);

        /// <summary>
        /// The word containers are handed over before matching, alongside the lexemes from
        /// SetLexemes.
        /// </summary>
        void SetWords(IReadOnlyList<ITextContainer> words);
    }
}
