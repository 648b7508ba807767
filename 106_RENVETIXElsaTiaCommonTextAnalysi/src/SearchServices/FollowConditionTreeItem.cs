/*
 * Matches a sequence of child search items that must occur back to back, as used for multi-word
 * terms. Match runs every child on the same container and gives up as soon as one child finds
 * nothing. CombineMatches then grows chains from the first child's matches, extending each chain
 * only with a match of the next child whose Index directly follows, and turns each surviving chain
 * into one match spanning from its first to its last part. SetLexemes and SetWords only pass their
 * data on to every child, so they must run before Match.
 */
using RENVETIX.ElsaTia.Common.MachineLearning;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
  public class FollowConditionTreeItem : ISearchTreeItem
  {
    /// <summary>
    /// The order of this list is the order in which CombineMatches requires the parts to follow
    /// each other.
    /// </summary>
    private List<ISearchTreeItem> SearchItems;

    public FollowConditionTreeItem(List<ISearchTreeItem> items)
    {
      SearchItems = items;
    }

    public void SetLexemes(IReadOnlyList<Lexeme> lexemes)
    {
      foreach(ISearchTreeItem item in SearchItems)
      {
        item.SetLexemes(lexemes);
      }
    }

    public void SetWords(IReadOnlyList<ITextContainer> words)
    {
      foreach(ISearchTreeItem item in SearchItems)
      {
        item.SetWords(words);
      }
    }

    public IReadOnlyList<ITextMatch> Match(ITextContainer textContainer)
    {
      List<List<ITextMatch>> allMatches = new List<List<ITextMatch>>();

      foreach(ISearchTreeItem searchItem in SearchItems)
      {
        List<ITextMatch> matches = new List<ITextMatch>(searchItem.Match(textContainer));
        // If one child has no match, a full sequence is impossible, so the remaining children are
        // not run.
        if(!matches.Any())
        {
          return new List<ITextMatch>();
        }

        allMatches.Add(matches);
      }

      return CombineMatches(textContainer, allMatches);
    }

    private IReadOnlyList<ITextMatch> CombineMatches(ITextContainer textContainer, List<List<ITextMatch>> allMatches)
    {
      List<List<ITextMatch>> tempFollowMatches = new List<List<ITextMatch>>();

      // initially set the first list of matches to the actual result
      List<ITextMatch> firstMatches = allMatches.FirstOrDefault();
      if(firstMatches == null)
      {
        return new List<ITextMatch>();
      }
      
      // Each match of the first child starts its own candidate chain.
      foreach(ITextMatch firstMatch in firstMatches)
      {
        tempFollowMatches.Add(new List<ITextMatch>() { firstMatch });
      }

      // iterate over all further lists
      for (int i = 1; i < allMatches.Count; ++i)
      {
        List<List<ITextMatch>> nextMatches = new List<List<ITextMatch>>();
        List<ITextMatch> matches = allMatches[i];

        // assure that every next match is found right behind the last match of the follow phrase
        foreach (List<ITextMatch> followMatches in tempFollowMatches)
        {
          ITextMatch lastMatch = followMatches.LastOrDefault();
          if (lastMatch != null)
          {
            // Only the first match whose Index is exactly one past the chain's last Index is
            // taken. Chains without such a successor are dropped because they are never copied
            // into nextMatches. For example, a chain ending at Index 3, with next-child matches at
            // 4 and 7, grows to 3, 4.
            ITextMatch nextMatch = matches.FirstOrDefault(t => t.Index == lastMatch.Index + 1);
            if (nextMatch != null)
            {
              followMatches.Add(nextMatch);
              nextMatches.Add(followMatches);
            }
          }
        }

        // set found result for next iteration
        tempFollowMatches = nextMatches;
      }

      if(!tempFollowMatches.Any())
      {
        return new List<ITextMatch>();
      }

      List<ITextMatch> finalMatches = new List<ITextMatch>();

      foreach(List<ITextMatch> followMatches in tempFollowMatches)
      {
        ITextMatch firstTextMatch = followMatches.FirstOrDefault();
        ITextMatch lastTextMatch = followMatches.LastOrDefault();

        if (firstTextMatch != null && lastTextMatch != null)
        {
          // Absolute positions are shifted by the container's own start. With
          // RangeInsideContainer.Start 100, a first match starting at 110 and a last match ending
          // at 120 give RangeTo(10, 20).
          int start = firstTextMatch.AbsoluteRange.Start - textContainer.RangeInsideContainer.Start;
          int end = lastTextMatch.AbsoluteRange.End - textContainer.RangeInsideContainer.Start;

          Range range = RangeExtensions.RangeTo(start, end);
          ITextMatch followMatch = null;

          ITextContainer textContainerWithMatches = textContainer;
          // For a container without a parent, the span becomes its own sub-container and the match
          // covers it from 0. Otherwise the range stays relative to the given container.
          if (textContainer.ParentContainer == null)
          {
            textContainerWithMatches = new TextContainer(textContainer, range);
            followMatch = new TextMatch(textContainerWithMatches, RangeExtensions.RangeWithLength(0, range.Length), null);
          }
          else
          {
            followMatch = new TextMatch(textContainerWithMatches, range, null);
          }

          finalMatches.Add(followMatch);
        }
      }
      return finalMatches;
    }
  }
}
