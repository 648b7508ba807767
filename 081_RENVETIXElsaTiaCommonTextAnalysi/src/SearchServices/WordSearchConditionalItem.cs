/*
 * Combines child search tree items with a logical AND or OR. SetWords and SetLexemes forward to
 * every child, so feeding the root feeds the whole tree. Matches from different children are
 * treated as the same match when their AbsoluteRange values are equal.
 */
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    public class WordSearchConditionalItem : ISearchTreeItem
    {
        private readonly ConditionType Condition;
        private List<ISearchTreeItem> SearchItems;

        public WordSearchConditionalItem(ConditionType condition, List<ISearchTreeItem> items)
        {
            Condition = condition;
            // OfType leaves out null entries and builds a new list, so later changes to the
            // caller's list do not affect this item.
            SearchItems = items.OfType<ISearchTreeItem>().ToList();
        }

        public void SetLexemes(IReadOnlyList<MachineLearning.Lexeme> lexemes)
        {
            foreach (var searchTreeItem in SearchItems)
            {
                searchTreeItem.SetLexemes(lexemes);
            }
        }

        public void SetWords(IReadOnlyList<ITextContainer> words)
        {
            foreach (var searchTreeItem in SearchItems)
            {
                searchTreeItem.SetWords(words);
            }
        }

        public IReadOnlyList<ITextMatch> Match(ITextContainer textContainer)
        {
            // Any condition other than LogicalAnd is handled as OR.
            if (Condition == ConditionType.LogicalAnd)
                return MatchLogicalAnd(textContainer);

            return MatchLogicalOr(textContainer);
        }

        private IReadOnlyList<ITextMatch> MatchLogicalAnd(ITextContainer textContainer)
        {
            List<ITextMatch> mutualMatches = new List<ITextMatch>();
            bool firstItem = true;
            foreach (var searchTreeItem in SearchItems)
            {
                var matches = searchTreeItem.Match(textContainer);
                if (!matches.Any())
                {
                    // The first child without matches ends the search with an empty list, and
                    // later children are not asked.
                    return new List<ITextMatch>();
                }

                if (firstItem)
                {
                    mutualMatches.AddRange(matches);
                    firstItem = false;
                }
                else
                {
                    var tempMatches = new List<ITextMatch>();
                    foreach (var match in matches)
                    {
                        // Keeps the earlier match object, not the new child's, so only ranges
                        // found in every child survive. For example, {0-4, 10-14} AND {10-14,
                        // 20-24} gives {10-14}.
                        var mutual = mutualMatches.FirstOrDefault(m => m.AbsoluteRange.Equals(match.AbsoluteRange));
                        if (mutual != null)
                        {
                            tempMatches.Add(mutual);
                        }
                    }

                    if (tempMatches.Any())
                    {
                        mutualMatches = tempMatches;
                    }
                    else
                    {
                        return new List<ITextMatch>();
                    }
                }
            }
            // With no children, the loop never runs and the result is empty.
            return mutualMatches;
        }

        private IReadOnlyList<ITextMatch> MatchLogicalOr(ITextContainer textContainer)
        {
            List<ITextMatch> mutualMatches = new List<ITextMatch>();
            foreach (var searchTreeItem in SearchItems)
            {
                var matches = searchTreeItem.Match(textContainer);
                foreach (var match in matches)
                {
                    // The first match seen for a range wins, in child order, and later matches
                    // with the same range are dropped.
                    var existingMatch = mutualMatches.FirstOrDefault(m => m.AbsoluteRange.Equals(match.AbsoluteRange));
                    if (existingMatch == null)
                    {
                        mutualMatches.Add(match);
                    }
                }
            }

            return mutualMatches;
        }
    }
}
