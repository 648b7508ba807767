/*
 * Recognises quoted phrase terms and finds every occurrence of a phrase as plain text.
 * IsPhraseTerm decides whether a term is quoted, and StripPhraseCharacters removes the quote
 * characters. Match strips the entered term itself before searching, so callers may pass the term
 * quoted or not.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
  public class PhraseSearchHelper
  {
    public static string PhraseStartCharacters = "'\"‚‘„“”<‹«";
    public static string PhraseEndCharacters = "'\"‘’“”>›»";

    /// <summary>
    /// Is the given term in double quotes
    /// </summary>
    /// <param name="searchTerm"></param>
    /// <returns></returns>
    public static bool IsPhraseTerm(string searchTerm)
    {
      if (string.IsNullOrEmpty(searchTerm))
      {
        return false;
      }

      // The two ends are checked independently, so mixed pairs also count, such as an opening
      // quote with a closing guillemet. A lone apostrophe counts as well, since it is in both
      // sets.
      return PhraseStartCharacters.Contains(searchTerm.FirstOrDefault())
        && PhraseEndCharacters.Contains(searchTerm.LastOrDefault());
    }

    /// <summary>
    /// Strips the start and end character in case of a phrase term.
    /// </summary>
    /// <param name="searchTerm"></param>
    /// <returns></returns>
    public static string StripPhraseCharacters(string searchTerm)
    {
      int length = searchTerm.Length;
      int start = 0;

      if(PhraseStartCharacters.Contains(searchTerm.FirstOrDefault()))
      {
        start = 1;
        length--;
      }

      if (PhraseEndCharacters.Contains(searchTerm.LastOrDefault()))
      {
        length--;
      }

      // A single quote character is both first and last, so length drops from 1 to -1. Clamping it
      // gives Substring(1, 0), which returns an empty string.
      if (length < 0)
      {
        length = 0;
      }
      
      return searchTerm.Substring(start, length);
    }

    public static List<ITextMatch> Match(ITextContainer textContainer, string enteredSearchTerm)
    {
      string searchTerm = StripPhraseCharacters(enteredSearchTerm);
      List<ITextMatch> matches = new List<ITextMatch>();

      if (string.IsNullOrEmpty(searchTerm))
      {
        return matches;
      }

      string textContainerString = textContainer.Content;
      int indexOfSearchTerm = textContainerString.IndexOf(searchTerm, StringComparison.CurrentCultureIgnoreCase);

      while (indexOfSearchTerm != -1)
      {              
        Range totalFindRange = RangeExtensions.RangeWithLength(indexOfSearchTerm, searchTerm.Length);
        TextMatch match = new TextMatch(textContainer, totalFindRange, null);

        matches.Add(match);

        // Searching resumes after the end of the previous hit, so hits never overlap: aa in aaa is
        // found only at index 0.
        indexOfSearchTerm = textContainerString.IndexOf(searchTerm, indexOfSearchTerm + searchTerm.Length, StringComparison.CurrentCultureIgnoreCase);
      }

      return matches;
    }
  }
}
