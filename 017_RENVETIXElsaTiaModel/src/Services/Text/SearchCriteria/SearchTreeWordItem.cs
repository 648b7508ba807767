/*
 * Matches one search word against the environment's word list and yields the range of each word
 * whose whole text equals the term. Case sensitivity is chosen at construction.
 */
using System.Text;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using System;
using System.Collections.Generic;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.Model.Services.Text.SearchCriteria
{
  public class SearchTreeWordItem : SearchTreeItem
  {
    private string SearchTerm;
    private string NotmalizedSerchTerm;
    private Boolean SearchCasesensitive;

    public SearchTreeWordItem(string term, Boolean caseSensitive)
    {
      SearchTerm = term.Trim();
      NotmalizedSerchTerm = NormalizeString(SearchTerm);
      SearchCasesensitive = caseSensitive;
    }

    public override IEnumerable<Range> Match(SearchEnvironment environment)
    {
      var wordRanges = new List<Range>();

      // Comparison is whole-word equality, not containment, so "cat" matches the word "cat" but
      // not "cats".
      foreach (WordSearchWordLocation w in environment.Words)
      {
        if (SearchCasesensitive)
        {
          if (string.Equals(w.Text, DetermineSearchTerm(w), StringComparison.CurrentCulture))
          {
            wordRanges.Add(RangeExtensions.RangeWithLength(w.Start, w.Length));
          }
        }
        else
        {
          if (string.Equals(w.Text, DetermineSearchTerm(w), StringComparison.CurrentCultureIgnoreCase))
          {
            wordRanges.Add(RangeExtensions.RangeWithLength(w.Start, w.Length));
          }
        }
      }


      return wordRanges;
    }

    /// <summary>
    /// Picks the NFC form of the term when the word itself is in NFC after stripping invalid
    /// Unicode characters, and the raw trimmed term otherwise.
    /// </summary>
    private string DetermineSearchTerm(WordSearchWordLocation word)
    {
      if (word.Text.StripInvalidUnicodeCharacters().IsNormalized(NormalizationForm.FormC))
        return NotmalizedSerchTerm;
      return SearchTerm;
    }

  }
}
