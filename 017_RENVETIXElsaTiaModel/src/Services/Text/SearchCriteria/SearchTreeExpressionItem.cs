/*
 * Matches a free-text expression against a search environment's text and returns the character
 * ranges that match. A '?' in the term matches any single character, and a '*' splits the term
 * into pieces that must appear in order. A leading or trailing '*' stretches each match toward the
 * neighbouring match or the edge of the text. Plain terms are found by repeated culture-aware
 * IndexOf and wildcard terms by chaining MatchTerms; both choose between the raw and the
 * NFC-normalized term depending on whether the text is already NFC.
 */
using System.Text;
using System.Text.RegularExpressions;

using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.Model.Services.Text.SearchCriteria
{
  public class SearchTreeExpressionItem : SearchTreeItem
  {

    private string SearchTerm;
    private string NotmalizedSearchTerm;
    private Boolean SearchCasesensitive;

    /// <summary>
    /// The term is trimmed before both stored forms are built, so surrounding spaces take no part
    /// in matching.
    /// </summary>
    public SearchTreeExpressionItem(string term, bool caseSensitive)
    {
      SearchTerm = term.Trim();
      NotmalizedSearchTerm = NormalizeString(SearchTerm);
      SearchCasesensitive = caseSensitive;
    }

    public override IEnumerable<Range> Match(SearchEnvironment environment)
    {
      string text = environment.Text;
      // Splitting on '*' yields an empty first or last token when the term starts or ends with
      // '*'; for example, "*ab" gives "" and "ab".
      string[] searchTokens = DetermineSearchTerm(text).Split("*");

      if (searchTokens.Count() > 1)
        return SearchWitWildCard(text, searchTokens);

      return Search(text);
    }

    //----------------------------------------------------------------------------------------------------

    private IEnumerable<Range> SearchWitWildCard(string text, string[] searchTokens)
    {
      List<Range> results = new List<Range>();
      int nextStartIndex = 0;
      // These flags record a leading or trailing '*' before the empty tokens are filtered out.
      bool isLeadingEmpty = string.IsNullOrEmpty(searchTokens.First());
      bool isTrailingEmpty = string.IsNullOrEmpty(searchTokens.Last());
      IEnumerable<string> searchTerms = searchTokens.Where(t => t.Count() > 0);
 
      // A term made only of '*' characters has no pieces and always has an empty first token, so
      // it matches the whole text as one range.
      if (searchTerms.Count() == 0)
      {
        if (isLeadingEmpty || isTrailingEmpty)
          results.Add(RangeExtensions.RangeWithLength(0, text.Length));

        return results;
      }

      // Each pass finds one ordered chain of all the pieces starting at nextStartIndex. The next
      // pass begins at the later of the range's End and one past its Start, so the loop always
      // moves forward.
      while (nextStartIndex < text.Length)
      { 
        var range =  MatchTerms(text, nextStartIndex, searchTerms);

        if (range.Start == -1)
          break;

        results.Add(range);

        nextStartIndex = Math.Max(range.End, range.Start + 1);

        if (nextStartIndex >= text.Length)
          break;
      }

      if (results.Count == 0)
        return results;

      // Expansion is applied only when at least one match was found.
      if (isLeadingEmpty)
      {
        if (isTrailingEmpty)
          return ExpandLeadingAndTrailing(text, results);

        return ExpandLeading(text, results);
      }

      if(isTrailingEmpty)
        return ExpandTrailing(text, results);

      return results;
    }


    /// <summary>
    /// Finds the pieces in order, each searched from the last character of the previous piece. For
    /// "ab*cd" in "xxabyycd", "ab" is at 2, the search resumes at 3, "cd" is at 6, and RangeTo
    /// spans 2 to 7. If any piece is missing, a range starting at -1 signals no match.
    /// </summary>
    private Range MatchTerms(string text, int startIndex, IEnumerable<string> terms)
    {
      int startPos = -1;
      int nextStartIndex = startIndex;
      bool isFirst = true;

      foreach (string term in terms)
      {
        int matchPos = NextMatch(nextStartIndex, text, term );

        if (matchPos == -1)
          return RangeExtensions.RangeWithLength(-1, 0);

        if (isFirst)
        {
          startPos = matchPos;
          isFirst = false;
        }
        nextStartIndex = matchPos + term.Length - 1;
      }

      return RangeExtensions.RangeTo(startPos, nextStartIndex);
    }

    /// <summary>
    /// Finds non-overlapping occurrences from left to right, resuming right after each match. For
    /// example, "aa" in "aaaa" gives ranges at 0 and 2, each as long as the term. An empty term
    /// returns no ranges.
    /// </summary>
    private IEnumerable<Range> Search(string text)
    {
      List<Range> results = new List<Range>();
      int nextStartIndex = 0;
      int length = DetermineSearchTerm(text).Length;

      if (length == 0)
        return results;

      while (nextStartIndex < text.Length)
      {
        int matchPos = NextMatch(nextStartIndex, text, DetermineSearchTerm(text));

        if (matchPos == -1)
          break;

        results.Add(RangeExtensions.RangeWithLength(matchPos, length));
        nextStartIndex = matchPos + length;
      }

      return results;
    }

    /// <summary>
    /// When the term contains '?', it becomes a regex: each piece between '?' marks is escaped and
    /// the pieces are joined by '.', so "a?c" matches 'a', any one character, then 'c'. Without
    /// '?', a culture-aware IndexOf is used. In both branches, case sensitivity follows the
    /// constructor flag.
    /// </summary>
    private int NextMatch(int start, string text, string searchTerm)
    {
      if (searchTerm.Contains('?'))
      {
        string[] tokens = searchTerm.Split('?');
        string pattern = string.Empty;

        foreach (string token in tokens)
        {
          string s1 = Regex.Escape(token);
          if (pattern != string.Empty)
            pattern += ".".NlsNeutral();
          pattern += s1;
        }

        Regex regex = SearchCasesensitive ? new Regex(pattern) : new Regex(pattern, RegexOptions.IgnoreCase);

        Match match = regex.Match(text, start);

        if (!match.Success)
          return -1;

        return match.Index;
      }

      if (!SearchCasesensitive)
        return text.IndexOf(searchTerm, start, StringComparison.CurrentCultureIgnoreCase);

      return text.IndexOf(searchTerm, start, StringComparison.CurrentCulture);
    }

    /// <summary>
    /// Stretches each match backwards: the first one to index 0, and every later one to just after
    /// the previous match's End.
    /// </summary>
    private IEnumerable<Range> ExpandLeading(string text, List<Range> matches )
    {
      var results = new List<Range>();

      if (matches.Count() == 1)
      {
        results.Add(RangeExtensions.RangeTo(0, matches[0].End));
      }
      else
      {
        for (int i = 0; i < (matches.Count()); i++)
        {
          int start = 0;

          if (i == 0)
            start = 0;
          else
            start = matches[i - 1].End + 1;
          results.Add(RangeExtensions.RangeTo(start, matches[i].End));
        }
      }

      return results;
    }

    /// <summary>
    /// Stretches each match forwards: every match except the last to just before the next match's
    /// Start, and the last one to the final index of the text, text.Length - 1.
    /// </summary>
    private IEnumerable<Range> ExpandTrailing(string text, List<Range> matches)
    {
      var results = new List<Range>();
      if (matches.Count() == 1)
      {
        results.Add(RangeExtensions.RangeTo(matches[0].Start, text.Length - 1));
      }
      else
      {
        for (int i = 0; i < (matches.Count()); i++)
        {
          int end = 0;
          if (i + 1 == matches.Count())
            end = text.Length - 1;
          else
            end = matches[i + 1].Start - 1;
          results.Add(RangeExtensions.RangeTo(matches[i].Start, end));
        }
      }
      return results;
    }

    /// <summary>
    /// Applies both expansions, so each range runs from just after the previous match to just
    /// before the next. The first range starts at 0 and the last ends at the final index, so a
    /// single match covers the whole text.
    /// </summary>
    private IEnumerable<Range> ExpandLeadingAndTrailing(string text, List<Range> matches)
    {
      var results = new List<Range>();
      if (matches.Count() == 1)
      {
        results.Add(RangeExtensions.RangeTo(0, text.Length - 1));
      }
      else
      {
        for (int i = 0; i < (matches.Count()); i++)
        {
          int start = 0;
          int end = 0;

          if (i == 0)
            start = 0;
          else
            start = matches[i - 1].End + 1;

          if (i + 1 == matches.Count())
            end = text.Length - 1;
          else
            end = matches[i + 1].Start - 1;

          results.Add(RangeExtensions.RangeTo(start, end));
        }
      }
      return results;
    }


    /// <summary>
    /// Uses the NFC-normalized term when the text, after stripping invalid Unicode characters, is
    /// already in NFC, and the term as typed otherwise. This lets a term entered with decomposed
    /// accents still match composed text.
    /// </summary>
    private string DetermineSearchTerm(string text)
    {
      if (text.StripInvalidUnicodeCharacters().IsNormalized(NormalizationForm.FormC))
        return NotmalizedSearchTerm;
      return SearchTerm;
    }

  }


}
