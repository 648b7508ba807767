/*
 * Splits text into character ranges with inclusive ends at four levels: words, sentences,
 * paragraphs and chapters. The static constructor builds the separator tables once, and each finer
 * level also contains the coarser level's separators. SplitText scans for the earliest separator
 * to produce raw ranges. TrimRanges can then shrink each range past surrounding whitespace, and
 * chapters are built by joining runs of non-blank paragraphs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Text
{
    public static class TextSplitter
    {
        private static readonly string[] ParagraphSeparators;
        private static readonly string[] SentenceSeparators;
        private static readonly string[] WordSeparators;

        public static string[] WordSeparatorArray => WordSeparators;
        public static string[] SentenceSeparatorArray => SentenceSeparators;
        public static string[] ParagraphSeparatorArray => ParagraphSeparators;

        static TextSplitter()
        {
            // The two-character line break is listed before the single characters because
            // SplitText keeps the first listed delimiter on a tie, so that pair is consumed as one
            // paragraph break instead of two.
            ParagraphSeparators = GetSeparators(
                "\r\n".NlsNeutral(),
                "\n".NlsNeutral(),
                "\r".NlsNeutral(),
                UnicodeCategory.ParagraphSeparator);

            SentenceSeparators = GetSeparators(
                '.', '!', '?',
                ParagraphSeparators);

            // Word separators include all sentence and paragraph separators plus every character
            // in the space and line separator categories.
            WordSeparators = GetSeparators(
                ' ', ',', ':', ';', '\t',
                SentenceSeparators,
                UnicodeCategory.SpaceSeparator,
                UnicodeCategory.LineSeparator);
        }

        public static IEnumerable<Range> GetWords(string text, bool trim)
        {
            return TrimRanges(text, trim, SplitText(
                text,
                0,
                WordSeparators,
                StringComparison.Ordinal)).Where(range => range.Length > 0);
        }

        public static IEnumerable<Range> GetSentences(string text, bool trim)
        {
            // The punctuation mark stays in the sentence when text precedes it and the delimiter
            // is not a paragraph break; for "Hi. Yo" this yields 0..2 ("Hi.") and 3..5, which
            // trimming turns into 4..5.
            return TrimRanges(text, trim, SplitText(
                text,
                0,
                SentenceSeparators,
                StringComparison.Ordinal,
                (range, delimiter) => range.Length > 0 &&
                    !ParagraphSeparators.Contains(delimiter))).Where(range => range.Length > 0);
        }

        /// <summary>
        /// Paragraph ranges never include the break and empty ones are kept, because GetChapters
        /// uses them as chapter boundaries.
        /// </summary>
        public static IEnumerable<Range> GetParagraphs(string text, bool trim)
        {
            return TrimRanges(text, trim,  SplitText(
                text,
                0,
                ParagraphSeparators,
                StringComparison.Ordinal,
                (range, delimiter) => false));
        }

        public static IEnumerable<Range> GetChapters(string text, bool trim)
        {
            return TrimRanges(text, trim, GetChapters(text)).Where(range => range.Length > 0);
        }

        /// <summary>
        /// Joins consecutive non-blank paragraphs into one range from the first start to the last
        /// end, and the blank paragraph that ends a chapter is consumed. For "a", two newlines,
        /// "b", the paragraphs are 0..0, an empty 2..1 and 3..3, giving chapters 0..0 and 3..3.
        /// </summary>
        private static IEnumerable<Range> GetChapters(string text)
        {
            IEnumerable<Range> paragraphs = GetParagraphs(text, trim: false);

            using (IEnumerator<Range> en = paragraphs.GetEnumerator())
            {
                while (en.MoveNext())
                {
                    Range range = en.Current;
                    if (IsBlank(text, range))
                        continue;

                    while (en.MoveNext())
                    {
                        Range nextRange = en.Current;

                        if (IsBlank(text, nextRange))
                            break;

                        range = range.Start.RangeTo(nextRange.End);
                    }

                    yield return range;
                }
            }
        }

        private static bool IsBlank(string text, Range range)
        {
            // End is inclusive, and an empty range with End below Start skips the loop and counts
            // as blank.
            for (int i = range.Start; i <= range.End; i++)
            {
                if (!char.IsWhiteSpace(text[i]))
                    return false;
            }

            return true;
        }

        public static IEnumerable<Range> TrimRanges(string? text, bool trim, IEnumerable<Range> ranges)
        {
            if (!trim)
                return ranges;

            return ranges.Select(range =>
            {
                // For an all-whitespace range newStart runs past End and the second loop never
                // runs, so the result is the empty range End+1..End.
                if (range.Length <= 0)
                    return range;

                int newStart;

                for (newStart = range.Start; newStart <= range.End; newStart++)
                {
                    if (!char.IsWhiteSpace(text![newStart]))
                        break;
                }

                int newEnd;

                for (newEnd = range.End; newEnd >= newStart; newEnd--)
                {
                    if (!char.IsWhiteSpace(text![newEnd]))
                        break;
                }

                return newStart.RangeTo(newEnd);
            });
        }

        public static IEnumerable<Range> SplitText(
            string? text,
            int startIndex,
            string[] delimiterStrings,
            StringComparison comparisonType,
            Func<Range, string, bool>? includeDelimiter = null)
        {
            if (text is null)
                yield break;

            while (true)
            {
                // idx starts at int.MaxValue and drops to the earliest match; only a strictly
                // smaller position replaces it, so the earlier-listed delimiter wins a tie.
                int idx = int.MaxValue;
                string? delimiter = null;

                for (int i = 0; i < delimiterStrings.Length; i++)
                {
                    string d = delimiterStrings[i];
                    int x = text.IndexOf(d, startIndex, idx.AtMost(text.Length) - startIndex, comparisonType);

                    if (x != -1 && x < idx)
                    {
                        idx = x;
                        delimiter = d;
                    }
                }

                if (delimiter is null)
                    idx = -1;

                // With no delimiter left, the rest of the text is the last range; if the text ends
                // in a delimiter this is the empty range Length..Length-1.
                if (idx == -1)
                {
                    yield return startIndex.RangeTo(text.Length - 1);
                    yield break;
                }

                // The piece before the delimiter is startIndex..idx-1, empty when the delimiter
                // sits at startIndex; for "a,b" with the comma at 1 this gives 0..0, then 2..2
                // from the tail.
                if (includeDelimiter?.Invoke(startIndex.RangeTo(idx - 1), delimiter!) == true)
                    yield return startIndex.RangeTo(idx - 1 + delimiter!.Length);
                else yield return startIndex.RangeTo(idx - 1);

                // Scanning resumes just past the whole delimiter, so a multi-character delimiter
                // is never matched again from its middle.
                startIndex = idx + delimiter!.Length;
                delimiter = null;
            }
        }

        /// <summary>
        /// Flattens mixed arguments into one string list; strings are matched before the
        /// IEnumerable&lt;char&gt; case, and values of any other type are silently ignored.
        /// </summary>
        private static string[] GetSeparators(params object[]? values)
        {
            if (values is null)
                return Array.Empty<string>();

            var list = new List<string>();

            foreach (var p in values)
            {
                if (p is string)
                    list.Add((string)p);

                else if (p is char)
                    list.Add(((char)p).ToString());

                else if (p is UnicodeCategory)
                    list.AddRange(GetCharacters((UnicodeCategory)p).Select(ch => ch.ToString()));

                else if (p is string[])
                    list.AddRange((string[])p);

                else if (p is IEnumerable<string>)
                    list.AddRange((IEnumerable<string>)p);

                else if (p is char[])
                    list.AddRange(((char[])p).Select(ch => ch.ToString()));

                else if (p is IEnumerable<char>)
                    list.AddRange(((IEnumerable<char>)p).Select(ch => ch.ToString()));
            }

            return list.ToArray();
        }

        private static char[] GetCharacters(UnicodeCategory category)
        {
            var list = new List<char>();

            // Scans every UTF-16 code unit from 0 to 0xFFFF, so each category costs 65,536 checks,
            // paid once during static initialization.
            for (int i = 0; i <= 0xFFFF; i++)
            {
                UnicodeCategory c = char.GetUnicodeCategory((char)i);

                if (c == category)
                    list.Add((char)i);
            }

            return list.ToArray();
        }
    }
}
