/*
 * Finds every non-overlapping occurrence of a literal string inside a text segment, using a
 * culture-aware comparison that is case-sensitive only if requested.
 */
using RENVETIX.ElsaTia.Common;
using System;
using System.Collections.Generic;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.Model.Services.Text.SearchCriteria
{
  public class TextSearchCriterion : SearchCriterion
  {

    public string Find { get; set; }
    public TextSearchCriterion(string searchTerm, bool caseSensitive = false)
    {
      this.Find = searchTerm;
      this.SearchCaseSensitive = caseSensitive;
    }

    //----------------------------------------------------------------------------------------------------

    public override IEnumerable<Range> Match(TextSegment segment)
    {
      // The term is normalized through the segment. Its normalized length sets both the early
      // return, taken for an empty term or a segment shorter than the term, and the length of each
      // match range.
      string text = segment.NormalizeString(Find);
      int searchTermLength = (text.Length);
      string segmentText = segment.Text;
      List<Range> matchRanges = new List<Range>();

      if (searchTermLength == 0 || segmentText.Length < searchTermLength)
        return matchRanges;

      int nextMatchStart = 0;
      while (nextMatchStart < segmentText.Length)
      {
        int match = NextMatch(nextMatchStart, segmentText, text, SearchCaseSensitive);
        if (match == -1)
          break;
        matchRanges.Add(RangeExtensions.RangeWithLength(match, searchTermLength));
        // Resuming after the whole match keeps the results non-overlapping: "ana" in "banana"
        // yields only the match at 1.
        nextMatchStart = match + searchTermLength;
      }

      return matchRanges;
    }



    private int NextMatch(int start, string segmentText, string searchTerm, bool caseSensitive)
    {
      if (caseSensitive)
        return segmentText.IndexOf(searchTerm, start, StringComparison.CurrentCulture);
      return segmentText.IndexOf(searchTerm, start, StringComparison.CurrentCultureIgnoreCase);
    }
  }
}
