/*
 * Splits text into word or sentence spans using ICU break rules for the given culture. It walks
 * consecutive boundaries pairwise, trims whitespace from each segment, and keeps only segments
 * that contain something other than punctuation. Each kept span becomes a Range of inclusive
 * character indices into the original text, and all of them are collected eagerly into a list.
 */
namespace RENVETIX.ElsaTia.Common.Text;

#region Usings

using ICU4N.Globalization;
using ICU4N.Text;

using NLog;

using System;
using Range = RENVETIX.ElsaTia.Common.Range;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

#endregion

public static class ICUTextSplitter {
    public static IEnumerable<Range> Split(string text, CultureInfo cultureInfo, ContentExtent extent) {
        var normalizedCi = new UCultureInfo(cultureInfo.ToString());
        BreakIterator breakIterator;
        switch ( extent ) {
            case ContentExtent.Word:
                breakIterator = BreakIterator.GetWordInstance(normalizedCi);
                break;
            case ContentExtent.Sentence:
                breakIterator = BreakIterator.GetSentenceInstance(normalizedCi);
                break;
            default:
                // Any extent other than Word or Sentence throws before the text is examined.
                throw new ArgumentOutOfRangeException($"Unsupported extent {extent}, only 'Word' and 'Sentence' allowed.");
        }

        breakIterator.SetText(text);
        var ranges = new List<Range>();
        var start  = breakIterator.First();
        var end    = breakIterator.Next();
        // ICU signals the end of the boundaries with -1. Each iteration handles the text between
        // the boundaries start and end, and every path advances start to end before the next
        // boundary is fetched.
        while ( end != -1 ) {
            var segment = text.Substring(start, end - start);
            if ( segment.Trim()
                    .Length == 0
            ) {
                start = end;
                end   = breakIterator.Next();
                continue;
            }

            // trim leading and trailing whitespace - this includes white space chars not detected by
            // BreakIterator.CurrentIsWhiteSpace and BreakIterator.CurrentIsPunctuation
            var trimmedEnd      = segment.TrimEnd();
            var trimmedString   = trimmedEnd.TrimStart();
            // trimmedStart adds the count of leading whitespace. For the segment " ab " at start
            // 5, trimmedEnd is " ab" (length 3) and trimmedString is "ab" (length 2), so
            // trimmedStart is 6 and trimmedEndIndex is 7.
            var trimmedStart    = start + trimmedEnd.Length - trimmedString.Length;
            var trimmedEndIndex = trimmedStart + trimmedString.Length - 1;
            if ( trimmedEndIndex < trimmedStart ) {
                start = end;
                end   = breakIterator.Next();
                continue;
            }

            var trimmedSegment = text.Substring(trimmedStart, trimmedEndIndex - trimmedStart + 1);
            // only ranges with non-punctuation chars are relevant
            if ( !trimmedSegment.Any(character => !char.IsPunctuation(character)) ) {
                // The trace check avoids formatting a message for every skipped segment when
                // tracing is off.
                if ( Log.IsTraceEnabled ) {
                    Log.Trace("Skipping '{TrimmedString}'", trimmedSegment);
                }

                start = end;
                end   = breakIterator.Next();
                continue;
            }

            // Both indices are inclusive, so the example above yields the range 6 to 7.
            Range range = Range.StartEnd(trimmedStart, trimmedEndIndex);
            ranges.Add(range);
            start = end;
            end   = breakIterator.Next();
        }

        return ranges;
    }

    private static readonly Logger Log = LogManager.GetCurrentClassLogger();
}
