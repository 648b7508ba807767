/*
 * Splits text into words, sentences, lines, paragraphs and chapters, returning index ranges into
 * the text instead of substrings. Each kind has its own separator list, built once in the static
 * constructor. SplitText repeatedly cuts at the earliest separator and can keep the separator with
 * the piece, and TrimRanges can then shrink each piece past whitespace. Chapters merge consecutive
 * non-blank paragraphs. The code treats a range's End as inclusive throughout.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

#nullable enable
namespace RENVETIX.ElsaTia.Common.Text
{
    public static class TextSplitter
    {
        static readonly string[] ParagraphSeparators;
        static readonly string[] SentenceSeparators;
        static readonly string[] LineSeparators;
        static readonly string[] WordSeparators;

        public static string[] WordSeparatorArray => WordSeparators;

        public static string[] SentenceSeparatorArray => SentenceSeparators;

        public static string[] LineSeparatorArray => LineSeparators;

        public static string[] ParagraphSeparatorArray => ParagraphSeparators;

        static TextSplitter()
        {
            // Order matters: a later separator is only found if it fits entirely before the best
            // match so far, so listing "\r\n" before "\r" and "\n" makes a CRLF pair count as one
            // break instead of "\r" followed by an empty piece.
            ParagraphSeparators = GetSeparators(
                "\r\n".NlsNeutral(), 
                "\n".NlsNeutral(), 
                "\r".NlsNeutral(), 
                "\u2029"
            );

            // Built after ParagraphSeparators and before WordSeparators because each list includes
            // the one before it; with the assignments reordered, GetSeparators would get a null
            // array and silently leave those separators out.
            SentenceSeparators = GetSeparators(
                '.', 
                '!', 
                '?', 
                ParagraphSeparators
            );

            LineSeparators = GetSeparators(
                "\r\n".NlsNeutral(), 
                "\n".NlsNeutral(), 
                "\r".NlsNeutral(), 
                "\u2028", 
                UnicodeCategory.LineSeparator
            );

            WordSeparators = GetSeparators(
                ' ', 
                ',', 
                ':', 
                ';', 
                '\t',    
                SentenceSeparators, 
                UnicodeCategory.SpaceSeparator, 
                UnicodeCategory.LineSeparator
            );
        }

        #nullable disable
        public static IEnumerable<Range> GetWords(
            string text, 
            bool trim)
        {
            return
                TrimRanges(text, trim,
                    SplitText(text, 0,
                        WordSeparators,
                        StringComparison.Ordinal))
                    .Where(range => range.Length > 0);
        }
        #nullable restore

        public static IEnumerable<Range> GetSentences(
            string text,
            bool trim)
        {
            // Ending punctuation stays with a non-empty sentence, but paragraph breaks are never
            // kept. Example: "Hi. Yo" splits at '.' at index 2, giving 0..2, then 3..5, which
            // trimming narrows to 4..5.
            return
                TrimRanges(text, trim,
                    SplitText(text, 0,
                        SentenceSeparators,
                        StringComparison.Ordinal,
                        includeDelimiter: (range, delimiter) =>
                            (range.Length > 0) && !ParagraphSeparators.Contains(delimiter)))
                    .Where(range => range.Length > 0);
        }

        public static IEnumerable<Range> GetLines(
            string text,
            bool trim)
        {
            // Line breaks are never included and empty pieces are not filtered, so blank lines
            // keep their place; with trim, an all-whitespace line comes back as an empty range.
            return
                TrimRanges(text, trim,
                    SplitText(text, 0,
                        LineSeparators,
                        StringComparison.Ordinal,
                        includeDelimiter: (range, delimiter) => false));
        }

        public static IEnumerable<Range> GetParagraphs(
            string text,
            bool trim)
        {
            // Empty paragraphs are kept, unlike words and sentences, because GetChapters relies on
            // them to detect blank lines.
            return
                TrimRanges(text, trim,
                    SplitText(text, 0,
                        ParagraphSeparators,
                        StringComparison.Ordinal,
                        includeDelimiter: (range, delimiter) => false));
        }

        public static IEnumerable<Range> GetChapters(
            string text,
            bool trim)
        {
            return 
                TrimRanges(text, trim, GetChapters(text))
                    .Where(range => range.Length > 0);
        }

        /// <summary>
        /// Merges each run of non-blank paragraphs into one range from the first one's start to the
        /// last one's end; a blank paragraph ends the run and is consumed. Example: "a\n\nb" gives
        /// paragraphs 0..0, an empty one, and 3..3, so the chapters are 0..0 and 3..3.
        /// </summary>
        static IEnumerable<Range> GetChapters(
            string text)
        {
            var paragraphRanges =
                GetParagraphs(text, trim: false);

            var paragraphEnumerator =
                paragraphRanges.GetEnumerator();

            while (paragraphEnumerator.MoveNext())
            {
                var chapterRange =
                    paragraphEnumerator.Current;

                if (IsBlank(text, chapterRange))
                    continue;

                while (paragraphEnumerator.MoveNext())
                {
                    var paragraphRange = paragraphEnumerator.Current;

                    if (IsBlank(text, paragraphRange))
                        break;

                    chapterRange =
                        chapterRange.Start.RangeTo(paragraphRange.End);
                };

                yield return chapterRange;
            }
        }

        static bool IsBlank(
            string text,
            Range range)
        {
            for (int i = range.Start; i <= range.End; i++)
                if (!char.IsWhiteSpace(text[i]))
                    return false;

            return true;
        }

        #nullable disable
        public static IEnumerable<Range> TrimRanges(
        #nullable restore
            string text,
            bool trim,
            IEnumerable<Range> ranges)
        {
            if (!trim)
                return ranges;

            // Lazily moves the start forward and the end backward past whitespace; for an
            // all-whitespace range, i ends one past End and j stays at End, giving an empty range.
            return 
                ranges
                    .Select(range =>
                    {
                        if (range.Length <= 0)
                            return range;

                        var i = range.Start;
                        for (; i <= range.End; i++)
                            if (!char.IsWhiteSpace(text[i]))
                                break;

                        var j = range.End;
                        for (; j >= i; j--)
                            if (!char.IsWhiteSpace(text[j]))
                                break;

                        return i.RangeTo(j);
                    });
        }

        #nullable disable
        /// <summary>
        /// Repeatedly finds the earliest occurrence of any delimiter from startIndex, yields the
        /// piece before it and continues after the delimiter; the last piece runs to the end of the
        /// text, so a trailing delimiter yields a final empty range. Null text yields nothing.
        /// </summary>
        public static IEnumerable<Range> SplitText(
        #nullable restore
            string text, 
            int startIndex,
            string[] delimiterStrings, 
            StringComparison comparisonType,
            Func<Range, string, bool> includeDelimiter = null)
        {
            if (text == null)
                yield break;

            while (true)
            {
                var idx = int.MaxValue;
                string delimiter = null;
                for (int i = 0; i < delimiterStrings.Length; i++)
                {
                    var key = delimiterStrings[i];
                    // Each later search stops at the best match found so far, so a later delimiter
                    // only wins when it starts strictly earlier and also ends before that match.
                    var num = text.IndexOf((string) key, startIndex, MathExtensions.AtMost(idx, text.Length) - startIndex, comparisonType);
                    if (num != -1 && num < idx)
                    {
                        idx = num;
                        delimiter = key;
                    }
                }

                if (delimiter == null)
                    idx = -1;

                if (idx == -1)
                {
                    yield return startIndex.RangeTo(text.Length - 1);
                    break;
                }

                // includeDelimiter sees the piece without the delimiter; when it returns true the
                // yielded range is extended to cover the delimiter as well.
                if (includeDelimiter != null &&
                    includeDelimiter(startIndex.RangeTo(idx - 1), delimiter))
                {
                    yield return startIndex.RangeTo(idx - 1 + delimiter.Length);
                }
                else
                {
                    yield return startIndex.RangeTo(idx - 1);
                }

                startIndex = idx + delimiter.Length;
                delimiter = null;
            }
        }

        #nullable disable
        /// <summary>
        /// Flattens mixed arguments into one string array; strings are tested before
        /// IEnumerable&lt;char&gt;, since a string is also a character sequence and would otherwise
        /// be split into single characters. Null entries and values of any other type are ignored.
        /// </summary>
        static string[] GetSeparators(
            params object[] values)
        {
            if (values == null)
                return Array.Empty<string>();

            var separators = new List<string>();

            foreach (var obj in values)
            {
                if (obj is string str)
                    separators.Add(str);
                else if (obj is char c)
                    separators.Add(c.ToString());
                else if (obj is UnicodeCategory cat)
                    separators.AddRange(
                        GetCharacters(cat)
                            .Select(ch => ch.ToString()));
                else if (obj is string[] strs)
                    separators.AddRange(strs);
                else if (obj is IEnumerable<string> strs2)
                    separators.AddRange(strs2);
                else if (obj is char[] chs)
                    separators.AddRange(
                        chs.Select(ch => ch.ToString()));
                else if (obj is IEnumerable<char> chs2)
                    separators.AddRange(
                        chs2.Select(ch => ch.ToString()));
            }

            return separators.ToArray();
        }

        /// <summary>
        /// Scans every UTF-16 code unit, so each call makes 65,536 category lookups; surrogate
        /// pairs are not combined.
        /// </summary>
        static char[] GetCharacters(
            UnicodeCategory category)
        {
            var results = new List<char>();

            for (int i = char.MinValue; i <= char.MaxValue; i++)
                if (char.GetUnicodeCategory((char) i) == category)
                    results.Add((char) i);

            return results.ToArray();
        }
    }
}
