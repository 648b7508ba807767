using RENVETIX.ElsaTia.Common.MachineLearning;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    /// <summary>
    /// Each <see cref="ISearchTreeItem"/> describes either a query (<see cref="ISearchCriterion"/>) or an
    /// operation on a part of the query (<see cref="ISearchServices.SearchConditionTree.OperationSearchTreeItem{TOperation}"/>).
    /// </summary>
    public interface ISearchTreeItem
    {
        /// <summary>
        /// Returns the matches of this tree item within the given container.
        /// </summary>
        IReadOnlyList<ITextMatch> Match(ITextContainer textContainer);

        /// <summary>
        /// Lexemes and words are supplied separately from Match.
        /// </summary>
        void SetLexemes(IReadOnlyList<Lexeme> lexemes);

        void SetWords(IReadOnlyList<ITextContainer> words);
    }
}
