/*
 * Turns a query string into a tree of search nodes and runs it against the words of a text
 * segment. Setting Find rebuilds the tree: '|' separates alternatives and spaces separate words
 * combined with AND, so the tree is an OR of ANDs of whole-word items. Match splits the segment
 * text into words using ICU-based ranges, wraps them in a SearchEnvironment, and lets the root
 * node return the matching ranges.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.Model.Services.Text.SearchCriteria
{
  public class WordSearchCriterion : SearchCriterion
  {

    private string _Find;
    private SearchTreeItem SearchTree;

    public string Find
    {
      get
      {
        return _Find;
      }
      set
      {
        _Find = value;
        BuildSreachTree();
      }
    }


    /// <summary>
    /// The Find setter builds the tree before SearchCaseSensitive is assigned, so the tree is built
    /// again here to pick up the case flag.
    /// </summary>
    public WordSearchCriterion(string searchTerm, bool caseSensitive = false)
    {
      this.Find = searchTerm;
      this.SearchCaseSensitive = caseSensitive;
      BuildSreachTree();
    }

    public override IEnumerable<Range> Match(TextSegment segment)
    {
      segment.NormalizeString(Find);

      SearchEnvironment searchEnvironment = new SearchEnvironment(GetWords(segment.Text));

      return SearchTree.Match(searchEnvironment);
    }

    /// <summary>
    /// For example, "red car|blue" becomes OR(AND(red, car), blue). A query with no '|' and one
    /// word becomes a single word item with no conditional node, and one with several words becomes
    /// an AND of them. Empty tokens from repeated delimiters are dropped.
    /// </summary>
    private void BuildSreachTree()
    {

      char[] orDelimiter = new char[] { '|' };
      char[] andDelimiter = new char[] { ' ' };

      var orConditionTokens = Find.Split(orDelimiter, StringSplitOptions.RemoveEmptyEntries);

      if (orConditionTokens.Length == 1)
      {
        var searchTokens = Find.Split(andDelimiter, StringSplitOptions.RemoveEmptyEntries);
        if (searchTokens.Count() == 1)
        {
          SearchTree = new SearchTreeWordItem(Find, SearchCaseSensitive);
        }
        else
        {
          List<SearchTreeItem> searchItems = new List<SearchTreeItem>();
          foreach (string s in searchTokens)
          {
            searchItems.Add(new SearchTreeWordItem(s, SearchCaseSensitive));
          }
          SearchTree = new SearchTreeConditionalItem(ConditionType.AND, SearchCaseSensitive, searchItems);
        }
        return;
      }
      else
      {
        List<SearchTreeItem> searchOrItems = new List<SearchTreeItem>();
        foreach (string o in orConditionTokens)
        {
          var searchTokens = o.Split(andDelimiter, StringSplitOptions.RemoveEmptyEntries);

          if (searchTokens.Count() == 1)
          {
            searchOrItems.Add(new SearchTreeWordItem(searchTokens[0], SearchCaseSensitive));
          }
          else
          {
            List<SearchTreeItem> searchAndItems = new List<SearchTreeItem>();
            foreach (string s in searchTokens)
            {
              searchAndItems.Add(new SearchTreeWordItem(s, SearchCaseSensitive));
            }
            searchOrItems.Add(new SearchTreeConditionalItem(ConditionType.AND, SearchCaseSensitive, searchAndItems));
          }
        }
        SearchTree = new SearchTreeConditionalItem(ConditionType.OR, SearchCaseSensitive, searchOrItems);
        return;
      }
    }

    /// <summary>
    /// Each ICU range becomes its substring plus its start and length, so word items can report
    /// positions in the segment text.
    /// </summary>
    private List<WordSearchWordLocation> GetWords(string text)
    {
      List<WordSearchWordLocation> wordList = new List<WordSearchWordLocation>();
      var words = TextEnumerationService.GetTextRangesUsingICU(text, true);

      foreach (Range r in words)
      {
        string word = text.Substring(r.Start, r.Length);

        int start = r.Start;
        int length = r.Length;

        wordList.Add(new WordSearchWordLocation(word, start, length));
      }
      return wordList;

    }
  }

  /// <summary>
  /// One word of the segment: its text and its position in the segment's text, given as a start
  /// index and a length.
  /// </summary>
  public struct WordSearchWordLocation
  {
    public string Text;
    public int Start;
    public int Length;

    public WordSearchWordLocation(string text, int start, int length)
    {
      Text = text;
      Start = start;
      Length = length;
    }
  }

}
