/*
 * Combines the matches of child search items over the same container by logical and or logical or.
 * Both branches collect the children's matches into one list and keep only the first match for
 * each absolute range. The and branch also returns nothing as soon as one child has no match.
 * SetLexemes and SetWords pass their data on to every child.
 */
using RENVETIX.ElsaTia.Common.MachineLearning;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
  public class SearchTreeConditionalItem : ISearchTreeItem
  {
    private ConditionType Condition;
    
    private List<ISearchTreeItem> SearchItems;

    public void SetLexemes(IReadOnlyList<Lexeme> lexemes)
    {
      foreach (ISearchTreeItem item in SearchItems)
      {
        item.SetLexemes(lexemes);
      }
    }

    public void SetWords(IReadOnlyList<ITextContainer> words)
    {
      foreach (ISearchTreeItem item in SearchItems)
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
      // Any condition other than LogicalAnd is treated as or.
      if(Condition == ConditionType.LogicalAnd)
      {
        return MatchLogicalAnd(textContainer);
      }
      else
      {
        return MatchLogicalOr(textContainer);
      }
    }

    private IReadOnlyList<ITextMatch> MatchLogicalAnd(ITextContainer textContainer)
    {
      List<ITextMatch> matches = new List<ITextMatch>();

      foreach (ISearchTreeItem searchItem in SearchItems)
      {
        IEnumerable<ITextMatch> found = searchItem.Match(textContainer);
        
        // Children after one without matches are not run, and the matches gathered so far are
        // discarded.
        if (!found.Any())
        {
          return new List<ITextMatch>();
        }

        foreach (ITextMatch match in found)
        {
          // Duplicates are detected by absolute range, as in the "or" branch.
          if(matches.FirstOrDefault((m) => m.AbsoluteRange.Equals(match.AbsoluteRange)) == null)
          {
            matches.Add(match);
          }
        }
      }

      return matches;
    }

    private IReadOnlyList<ITextMatch> MatchLogicalOr(ITextContainer textContainer)
    {
      List<ITextMatch> matches = new List<ITextMatch>();

      foreach (ISearchTreeItem searchItem in SearchItems)
      {
        foreach(ITextMatch match in searchItem.Match(textContainer))
        {
          // The check scans the collected list, so a later match with the same absolute range as
          // an earlier one is dropped even when it comes from a different child.
          if (matches.FirstOrDefault((m) => m.AbsoluteRange.Equals(match.AbsoluteRange)) == null)
          {
            matches.Add(match);
          }
        }
      }

      return matches;
    }
  }
}
