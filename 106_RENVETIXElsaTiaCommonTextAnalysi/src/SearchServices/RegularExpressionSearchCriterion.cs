/*
 * Runs a regular expression against a container's content after translating a few POSIX-style
 * constructs into .NET syntax. The constructor converts the pattern once: \< and \> become word
 * boundaries, and each bracket class such as [:digit:] is expanded by ReplaceClass, which tracks
 * whether it is inside a bracket expression. Match applies the converted pattern, optionally
 * ignoring case, and wraps each hit in a TextMatch relative either to the container or to a new
 * sub-container.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices
{
  public class RegularExpressionSearchCriterion : ISearchCriterion
  {
    private string SearchTerm;
    private bool IgnoreCase;

    public RegularExpressionSearchCriterion(string searchTerm, bool ignoreCase = false)
    {
      IgnoreCase = ignoreCase;
      SearchTerm = ConvertPattern(searchTerm);
    }

    public IReadOnlyList<ITextMatch> Match(ITextContainer textContainer)
    {
      List<ITextMatch> result = new List<ITextMatch>();
      // Only the pattern is brought into composed Unicode form, and this happens again on every
      // call.
      string normalizedSearchTerm = SearchTerm.Normalize(System.Text.NormalizationForm.FormC);

      try
      {
        MatchCollection matchCollection = null;

        if (IgnoreCase)
        {
          matchCollection = Regex.Matches(textContainer.Content, normalizedSearchTerm, RegexOptions.IgnoreCase);
        }
        else
        {
          matchCollection = Regex.Matches(textContainer.Content, normalizedSearchTerm);
        }

        if (matchCollection.Count > 0)
        {
          foreach (Match currentMatch in matchCollection)
          {
            if (currentMatch.Success)
            {
              Range foundRange = RangeExtensions.RangeWithLength(currentMatch.Index, currentMatch.Length);

              // For a top-level container, each hit becomes its own sub-container with a match
              // covering it from 0. Inside a nested container, the hit's range is used directly.
              if (textContainer.ParentContainer == null)
              {
                ITextContainer textContainerInside = new TextContainer(textContainer, foundRange);
                result.Add(new TextMatch(textContainerInside, RangeExtensions.RangeWithLength(0, currentMatch.Length), null));
              }
              else
              {
                result.Add(new TextMatch(textContainer, foundRange, null));
              }
            }
          }
        }
      }
      catch (Exception)
      {
      }

      return result;
    }

    /// <summary>
    /// A class inside a larger bracket adds its ranges to that bracket; a class on its own becomes
    /// a bracket of its own.
    /// </summary>
    private string ConvertPattern(string patternText)
    {
      string convertedPatternText = patternText.Replace(StringExtensions.NlsNeutral("\\<"), StringExtensions.NlsNeutral("\\b"));
      convertedPatternText = convertedPatternText.Replace(StringExtensions.NlsNeutral("\\>"), StringExtensions.NlsNeutral("\\b"));

      // Each class is replaced in its own pass over the whole pattern, and the IndexOf check skips
      // the pass for any class that does not occur.
      if (convertedPatternText.IndexOf(StringExtensions.NlsNeutral("[:alnum:]")) != -1)
        convertedPatternText = ReplaceClass(convertedPatternText, StringExtensions.NlsNeutral("[:alnum:]"), StringExtensions.NlsNeutral("A-Za-z0-9"));

      if (convertedPatternText.IndexOf(StringExtensions.NlsNeutral("[:alpha:]")) != -1)
        convertedPatternText = ReplaceClass(convertedPatternText, StringExtensions.NlsNeutral("[:alpha:]"), StringExtensions.NlsNeutral("A-Za-z"));

      if (convertedPatternText.IndexOf(StringExtensions.NlsNeutral("[:cntrl:]")) != -1)
        convertedPatternText = ReplaceClass(convertedPatternText, StringExtensions.NlsNeutral("[:cntrl:]"), StringExtensions.NlsNeutral("\x00" + "-" + "\x1f" + "\x7f"));

      if (convertedPatternText.IndexOf(StringExtensions.NlsNeutral("[:digit:]")) != -1)
        convertedPatternText = ReplaceClass(convertedPatternText, StringExtensions.NlsNeutral("[:digit:]"), StringExtensions.NlsNeutral("0-9"));

      if (convertedPatternText.IndexOf(StringExtensions.NlsNeutral("[:graph:]")) != -1)
        convertedPatternText = ReplaceClass(convertedPatternText, StringExtensions.NlsNeutral("[:graph:]"), StringExtensions.NlsNeutral("!-~"));

      if (convertedPatternText.IndexOf(StringExtensions.NlsNeutral("[:lower:]")) != -1)
        convertedPatternText = ReplaceClass(convertedPatternText, StringExtensions.NlsNeutral("[:lower:]"), StringExtensions.NlsNeutral("a-z"));

      if (convertedPatternText.IndexOf(StringExtensions.NlsNeutral("[:punct:]")) != -1)
        convertedPatternText = ReplaceClass(convertedPatternText, StringExtensions.NlsNeutral("[:punct:]"), StringExtensions.NlsNeutral(@"\]\[!""#$%&'()*+,./:;<=>?@\^_`{|}~\-"));

      if (convertedPatternText.IndexOf(StringExtensions.NlsNeutral("[:lower:]")) != -1)
        convertedPatternText = ReplaceClass(convertedPatternText, StringExtensions.NlsNeutral("[:lower:]"), StringExtensions.NlsNeutral("a-z"));

      if (convertedPatternText.IndexOf(StringExtensions.NlsNeutral("[:space:]")) != -1)
        convertedPatternText = ReplaceClass(convertedPatternText, StringExtensions.NlsNeutral("[:space:]"), StringExtensions.NlsNeutral(@" \t\r\n\v\f"));

      if (convertedPatternText.IndexOf(StringExtensions.NlsNeutral("[:upper:]")) != -1)
        convertedPatternText = ReplaceClass(convertedPatternText, StringExtensions.NlsNeutral("[:upper:]"), StringExtensions.NlsNeutral("A-Z"));

      return convertedPatternText;
    }

    /// <summary>
    /// Copies the pattern one character at a time, replacing each occurrence of posixClass with
    /// classBody. The body is wrapped in brackets only when it is not already inside a bracket
    /// expression. For example, with [:digit:] and 0-9, the pattern [:digit:]+ becomes [0-9]+,
    /// while [[:digit:]x] becomes [0-9x].
    /// </summary>
    private static string ReplaceClass(string patternText, string posixClass, string classBody)
    {
      StringBuilder builder = new StringBuilder();
      bool insideBracket = false;
      int index = 0;

      while (index < patternText.Length)
      {
        // The class is checked before escapes and brackets, so its own leading [ never changes
        // insideBracket.
        if (string.CompareOrdinal(patternText, index, posixClass, 0, posixClass.Length) == 0)
        {
          builder.Append(insideBracket ? classBody : "[" + classBody + "]");
          index += posixClass.Length;
          continue;
        }

        char current = patternText[index];
        // An escaped character is copied together with its backslash, so \[ or \] does not open or
        // close a bracket.
        if (current == '\\' && index + 1 < patternText.Length)
        {
          builder.Append(current).Append(patternText[index + 1]);
          index += 2;
          continue;
        }

        // Another class inside the bracket, not yet replaced, keeps the bracket open.
        int classEnd = insideBracket && string.CompareOrdinal(patternText, index, StringExtensions.NlsNeutral("[:"), 0, 2) == 0 ? patternText.IndexOf(StringExtensions.NlsNeutral(":]"), index + 2, StringComparison.Ordinal) : -1;
        // Copying a class that has not been replaced yet as a whole keeps insideBracket true. For
        // [[:digit:][:alpha:]], the alpha pass yields [[:digit:]A-Za-z]. Without this step, the ]
        // ending :] would clear insideBracket, and the alpha class would get brackets of its own.
        if (classEnd != -1)
        {
          builder.Append(patternText, index, classEnd + 2 - index);
          index = classEnd + 2;
          continue;
        }

        // Bracket state is a single flag, not a nesting depth.
        if (current == '[')
          insideBracket = true;
        else if (current == ']')
          insideBracket = false;

        builder.Append(current);
        index++;
      }

      return builder.ToString();
    }
  }
}
