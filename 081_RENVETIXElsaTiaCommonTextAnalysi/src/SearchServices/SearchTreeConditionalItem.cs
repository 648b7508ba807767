/*
 * Combines the matches of several search items under a logical condition. Lexemes and words are
 * passed to every child. Match runs the AND branch for LogicalAnd and the OR branch for every
 * other condition. Both branches merge the children's matches in child order and drop any match
 * whose absolute range equals one already kept.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    public class SearchTreeConditionalItem : ISearchTreeItem
    {
        private ConditionType Condition;
        private List<ISearchTreeItem> SearchItems;

        public void SetLexemes(IReadOnlyList<Lexeme> lexemes)
        {
            foreach (var item in SearchItems)
            {
                item.SetLexemes(lexemes);
            }
        }

        public void SetWords(IReadOnlyList<ITextContainer> words)
        {
            foreach (var item in SearchItems)
            {
                item.SetWords(words);
            }
        }

        public SearchTreeConditionalItem(ConditionType condition, List<ISearchTreeItem> items)
        {
            Condition = condition;
            SearchItems = items;
        }

        public IReadOnlyList<ITextMatch> Match(ITextContainer textContainer)
        {
            // Any condition other than LogicalAnd is handled as OR.
            if (Condition == ConditionType.LogicalAnd)
            {
                return MatchLogicalAnd(textContainer);
            }
            return MatchLogicalOr(textContainer);
        }

        private IReadOnlyList<ITextMatch> MatchLogicalAnd(ITextContainer textContainer)
        {
            var result = new List<ITextMatch>();
            foreach (var searchItem in SearchItems)
            {
                var matches = searchItem.Match(textContainer);
                // AND returns nothing as soon as one child has no match. Later children are not
                // run, and matches already gathered from earlier children are discarded. When
                // every child has hits, the union of all their matches is returned, not only the
                // positions they share.
                if (!matches.Any())
                {
                    return new List<ITextMatch>();
                }

                foreach (var match in matches)
                {
                    // Duplicates are detected by absolute range, as in the "any" branch.
                    if (result.FirstOrDefault(m => m.AbsoluteRange.Equals(match.AbsoluteRange)) == null)
                    {
                        result.Add(match);
                    }
                }
            }

            return result;
        }

        private IReadOnlyList<ITextMatch> MatchLogicalOr(ITextContainer textContainer)
        {
            var result = new List<ITextMatch>();
            foreach (var searchItem in SearchItems)
            {
                foreach (var match in searchItem.Match(textContainer))
                {
                    // The first match seen for each absolute range is kept. The check scans the
                    // whole result list, so cost grows with the square of the match count.
                    if (result.FirstOrDefault(m => m.AbsoluteRange.Equals(match.AbsoluteRange)) == null)
                    {
                        result.Add(match);
                    }
                }
            }

            return result;
        }
    }
}
