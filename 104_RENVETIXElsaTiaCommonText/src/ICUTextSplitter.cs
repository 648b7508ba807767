/*
 * Splits text into word or sentence spans with the ICU break iterator, then shrinks each span past
 * leading and trailing whitespace and returns it as an inclusive start and end index; spans that
 * are only whitespace are dropped.
 */
using System.Collections.Generic;
using Icu;
using Icu.Collation;

namespace RENVETIX.ElsaTia.Common.Text
{
    public static class ICUTextSplitter
    {
        public static IEnumerable<Boundary> Split(string text, Locale locale, ContentExtent extent)
        {
            var breakIterType = extent switch
            {
                ContentExtent.Word => BreakIterator.UBreakIteratorType.WORD,
                ContentExtent.Sentence => BreakIterator.UBreakIteratorType.SENTENCE,
                _ => throw new System.ArgumentOutOfRangeException(),
            };
            var boundaries = BreakIterator.GetBoundaries(breakIterType, locale, text);
            var result = new List<Boundary>();
            foreach (var bound in boundaries)
            {
                var str = text.Substring(bound.Start, bound.End - bound.Start).TrimEnd();
                var str2 = str.TrimStart();
                // Example: text "  Hi " with boundary 0 to 5 trims to "Hi", so start is 0 + 2 = 2
                // and end is 2 + 1 = 3; an all-whitespace span gives end below start and is
                // skipped.
                var start = bound.Start + (str.Length - str2.Length);
                var end = start + (str2.Length - 1);
                if (end >= start)
                {
                    var boundNew = new Boundary(start, end);
                    result.Add(boundNew);
                }
            }

            return result;
        }
    }
}
