/*
 * Matches a sequence of search items that must occur one right after another, as built for a
 * multi-word term. Lexemes and words are passed down to every child. Match collects each child's
 * matches in child order and stops as soon as one child has none. CombineMatches then chains
 * matches whose Index values are consecutive into one match spanning from the first to the last.
 * Results are placed relative to the searched container, or in a new sub-container when the
 * searched one has no parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
    public class FollowConditionTreeItem : ISearchTreeItem
    {
        private List<ISearchTreeItem> SearchItems;

        public FollowConditionTreeItem(List<ISearchTreeItem> items)
        {
            SearchItems = items;
        }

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

        public IReadOnlyList<ITextMatch> Match(ITextContainer textContainer)
        {
            // One list per child, kept in child order; that order decides which item must follow
            // which.
            var hitList = new List<List<ITextMatch>>();
            foreach (var searchItem in SearchItems)
            {
                var matches = new List<ITextMatch>(searchItem.Match(textContainer));
                // A child without any hit makes the whole sequence impossible, so the remaining
                // children are not evaluated.
                if (!matches.Any())
                {
                    return new List<ITextMatch>();
                }

                hitList.Add(matches);
            }

            return CombineMatches(textContainer, hitList);
        }

        private IReadOnlyList<ITextMatch> CombineMatches(ITextContainer textContainer,
                                                         List<List<ITextMatch>> allMatches)
        {
            var finalResult = new List<List<ITextMatch>>();
            var firstMatches = allMatches.FirstOrDefault();
            if (firstMatches == null)
            {
                return new List<ITextMatch>();
            }

            // Each match of the first child starts one candidate chain.
            foreach (var theFirstMatch in firstMatches)
            {
                finalResult.Add(new List<ITextMatch>
                                {
                                    theFirstMatch
                                });
            }

            for (var i = 1; i < allMatches.Count; i++)
            {
                var intermediateResult = new List<List<ITextMatch>>();
                var nextMatches = allMatches[i];
                foreach (var possibleCandidates in finalResult)
                {
                    var last = possibleCandidates.LastOrDefault();
                    if (last != null)
                    {
                        // A chain is extended by the first match of the next child whose Index is
                        // exactly one greater than the chain's last match. Chains that cannot be
                        // extended are dropped. Example: a chain ending at Index 4 takes the next
                        // child's match with Index 5.
                        var next = nextMatches.FirstOrDefault(t => t.Index == last.Index + 1);
                        if (next != null)
                        {
                            // The chain list is changed in place and carried into the next round,
                            // so only chains extended in every round survive.
                            possibleCandidates.Add(next);
                            intermediateResult.Add(possibleCandidates);
                        }
                    }
                }

                finalResult = intermediateResult;
            }

            if (!finalResult.Any())
            {
                return new List<ITextMatch>();
            }

            var combinedResult = new List<ITextMatch>();
            foreach (var hit in finalResult)
            {
                var start = hit.FirstOrDefault();
                var end = hit.LastOrDefault();
                if (start != null && end != null)
                {
                    // Absolute offsets become offsets inside the searched container. Example: for
                    // a container starting at 100, a chain from 112 to 120 gives the range 12 to
                    // 20.
                    var adjustedStart = start.AbsoluteRange.Start - textContainer.RangeInsideContainer.Start;
                    var adjustedEnd = end.AbsoluteRange.End - textContainer.RangeInsideContainer.Start;
                    var resultingRange = adjustedStart.RangeTo(adjustedEnd);
                    ITextMatch resultingMatch = null;
                    var matchingTarget = textContainer;
                    // A container without a parent gets a new sub-container covering the hit, and
                    // the match then spans that whole sub-container from 0. Otherwise the match
                    // refers to the searched container itself.
                    if (textContainer.ParentContainer == null)
                    {
                        matchingTarget = new TextContainer(textContainer, resultingRange);
                        resultingMatch = new TextMatch(matchingTarget, 0.RangeWithLength(resultingRange.Length));
                    }
                    else
                    {
                        resultingMatch = new TextMatch(matchingTarget, resultingRange);
                    }

                    combinedResult.Add(resultingMatch);
                }
            }

            return combinedResult;
        }
    }
}
