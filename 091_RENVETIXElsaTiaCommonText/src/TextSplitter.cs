/*
 * Splits text into words, sentences, lines, paragraphs and chapters, each returned as inclusive
 * index ranges into the original string. The separator tables are built once in the static
 * constructor, with each coarser table feeding the finer ones. SplitText finds the earliest
 * separator, TrimRanges optionally pulls each range inward past whitespace, and GetChapters merges
 * paragraph ranges that lie between blank ones. The results are lazy sequences over the given
 * text.
 */
using JetBrains.Annotations;
namespace RENVETIX.ElsaTia.Common.Text;

#region Usings

using System;
using Range = RENVETIX.ElsaTia.Common.Range;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Diagnostics;
using I18N;

#endregion

[PublicAPI]
public static class TextSplitter {
    private static readonly string[] ParagraphSeparators;

    private static readonly string[] SentenceSeparators;

    private static readonly string[] LineSeparators;

    private static readonly string[] WordSeparators;

    public static string[] WordSeparatorArray => WordSeparators;

    public static string[] SentenceSeparatorArray => SentenceSeparators;

    public static string[] LineSeparatorArray => LineSeparators;

    public static string[] ParagraphSeparatorArray => ParagraphSeparators;

    /// <summary>
    /// Order matters here: sentence separators include the paragraph ones and word separators
    /// include the sentence ones, so each table must exist before the next is built.
    /// </summary>
    static TextSplitter() {
        // "\r\n" is listed before "\n" and "\r" so the two-character separator wins at a CRLF,
        // since SplitText only replaces a match with one at a strictly smaller index.
        ParagraphSeparators = GetSeparators("\r\n".NlsNeutral(), "\n".NlsNeutral(), "\r".NlsNeutral(), "\u2029"); // PARAGRAPH SEPARATOR => U+2029

        SentenceSeparators = GetSeparators(
            '.', '!', '?', '¿', '¡',
            ParagraphSeparators);

        LineSeparators = GetSeparators(
            "\r\n".NlsNeutral(), "\n".NlsNeutral(), "\r".NlsNeutral(),
            "\u2028", // LINE SEPARATOR => U+2028
            UnicodeCategory.LineSeparator
        );

        // Each UnicodeCategory entry expands, via GetCharacters, to every matching UTF-16 code
        // unit found by scanning all 65,536 values.
        WordSeparators = GetSeparators(
            ' ', ',', ':', ';', '\t',
            SentenceSeparators,
            UnicodeCategory.SpaceSeparator,
            UnicodeCategory.LineSeparator
        );
    }

    /// <summary>
    /// Sentence separators belong to the word separators, so "Hi. Yo" yields "Hi" and "Yo" with the
    /// period dropped; the Length filter removes the empty range between '.' and ' '.
    /// </summary>
    public static IEnumerable<Range> GetWords(string text, bool trim)
        => TrimRanges(text, trim, SplitText(text, 0, WordSeparators, StringComparison.Ordinal, null))
            .Where(range => range.Length > 0);

    /// <summary>
    /// For example, "Hi. Yo" yields 0..2 including the period, then 3..5, which trimming turns into
    /// 4..5; a paragraph break ends a sentence but is never included in it.
    /// </summary>
    public static IEnumerable<Range> GetSentences(string text, bool trim)
        => TrimRanges(text, trim, SplitText(text,
                0,
                SentenceSeparators,
                comparisonType: StringComparison.Ordinal,
                // As ParagraphSeparators is inside of sentenceseparators, we don't want to include the ps in that case.
                includeDelimiter: (range, delimiter) => range.Length > 0
                    && !ParagraphSeparators.Contains(delimiter)
            )
        ).Where(range => range.Length > 0);

    /// <summary>
    /// There is no Length filter here, so an empty line between two breaks still yields an empty
    /// range.
    /// </summary>
    public static IEnumerable<Range> GetLines(string text, bool trim)
        => TrimRanges(text, trim, SplitText(text,
            0,
            LineSeparators,
            comparisonType: StringComparison.Ordinal,
            includeDelimiter: static (range, delimiter) => false)
        );

    public static IEnumerable<Range> GetParagraphs(string text, bool trim)
        => TrimRanges(text, trim, SplitText(text,
            0,
            ParagraphSeparators,
            comparisonType: StringComparison.Ordinal,
            includeDelimiter: static (range, delimiter) => false)
        );

    public static IEnumerable<Range> GetChapters(string text, bool trim) =>
        TrimRanges(text, trim, GetChapters(text))
            .Where(range => range.Length > 0);

    /// <summary>
    /// For "A\nB\n\nC", the paragraphs are 0..0, 2..2, an empty range at 4 and 5..5, giving
    /// chapters 0..2 and 5..5. Blank paragraphs before a chapter are skipped, and the blank one
    /// that ends a chapter is consumed.
    /// </summary>
    private static IEnumerable<Range> GetChapters(string text) {
        var paragraphs = GetParagraphs(text, false);
        var enumerator = paragraphs.GetEnumerator();
        while ( enumerator.MoveNext() ) {
            var chapter = enumerator.Current;
            if ( IsBlank(text, chapter) ) {
                continue;
            }

            while ( enumerator.MoveNext() ) {
                var paragraph = enumerator.Current;
                if ( IsBlank(text, paragraph) ) {
                    break;
                }

                chapter = chapter.Start.RangeTo(paragraph.End);
            }

            yield return chapter;
        }
    }

    /// <summary>
    /// An empty range never enters the loop and counts as blank, which is how empty paragraphs mark
    /// chapter breaks.
    /// </summary>
    private static bool IsBlank(string text, Range range) {
        for ( var index = range.Start; index <= range.End; index++ ) {
            if ( !char.IsWhiteSpace(text[index]) ) {
                return false;
            }
        }

        return true;
    }

    public static IEnumerable<Range> TrimRanges(string text, bool trim, IEnumerable<Range> ranges) {
        if ( !trim ) {
            return ranges;
        }

        // An all-whitespace range such as 3..7 ends up as 8.RangeTo(7), because the forward scan
        // runs past End and the backward scan then stops at once.
        return ranges.Select(range => {
            if ( range.Length <= 0 ) {
                return range;
            }

            var firstNoneWhiteSpaceIndex = range.Start;
            for ( ; firstNoneWhiteSpaceIndex <= range.End; firstNoneWhiteSpaceIndex++ ) {
                if ( !char.IsWhiteSpace(text[firstNoneWhiteSpaceIndex]) ) {
                    break;
                }
            }

            var lastNoneWhiteSpaceIndex = range.End;
            for ( ; lastNoneWhiteSpaceIndex >= firstNoneWhiteSpaceIndex; lastNoneWhiteSpaceIndex-- ) {
                if ( !char.IsWhiteSpace(text[lastNoneWhiteSpaceIndex]) ) {
                    break;
                }
            }

            return firstNoneWhiteSpaceIndex.RangeTo(lastNoneWhiteSpaceIndex);
        });
    }

    /// <summary>
    ///     This basically translates to 'X'.SpltText('separator as string')
    /// </summary>
    public static IEnumerable<Range> SplitText(string text, int startIndex, string[] delimiterStrings, StringComparison comparisonType, Func<Range, string, bool> includeDelimiter) {
        // A null text yields nothing, while an empty text yields the single range 0.RangeTo(-1).
        if ( text == null ) {
            yield break;
        }

        while ( true ) {
            var idx       = int.MaxValue;
            var delimiter = (string) null;
            for ( var i = 0; i < delimiterStrings.Length; i++ ) {
                var candidate = delimiterStrings[i];
                // The search count is derived from the best match so far, so later candidates are
                // only looked for before it and ties keep the earlier-listed entry.
                var  matchIndex = text.IndexOf(candidate,
                    startIndex: startIndex,
                    count: (idx.AtMost(text.Length) - startIndex),
                    comparisonType: comparisonType
                );

                if ( matchIndex != -1 && matchIndex < idx ) {
                    idx       = matchIndex;
                    delimiter = candidate;
                }
            }

            if ( delimiter == null ) {
                idx = -1;
            }

            if ( idx == -1 ) {
                yield return startIndex.RangeTo(text.Length - 1);
                yield break;
            }

            // Ends are inclusive: for "a,b" the comma at 1 gives 0..0, scanning resumes after the
            // delimiter at 2, and the tail yields 2..2.
            if ( includeDelimiter != null && includeDelimiter(startIndex.RangeTo(idx - 1), delimiter) ) {
                yield return startIndex.RangeTo(idx - 1 + /* for zero-based index */
                                                delimiter.Length /* to include delimiter */
                );
            } else {
                yield return startIndex.RangeTo(idx - 1 /* for zero-based index */);
            }

            startIndex = idx + delimiter.Length;
            delimiter  = null;
        }
    }

    /// <summary>
    /// Flattens strings, chars, char or string sequences and Unicode categories into one list of
    /// separator strings; values of other types are ignored and duplicates are kept.
    /// </summary>
    private static string[] GetSeparators(params object[] values) {
        if ( values == null ) {
            return [];
        }

        var separators = new List<string>();
        foreach ( var value in values ) {
            if ( value is string s ) {
                separators.Add(s);
            } else if ( value is char c ) {
                separators.Add(c.ToString());
            } else if ( value is UnicodeCategory category ) {
                separators.AddRange(GetCharacters(category)
                    .Select(ch => ch.ToString())
                );
            } else if ( value is string[] strings ) {
                separators.AddRange(strings);
            } else if ( value is IEnumerable<string> enumerableStrings ) {
                separators.AddRange(enumerableStrings);
            } else if ( value is char[] chars ) {
                separators.AddRange(chars.Select(ch => ch.ToString()));
            } else if ( value is IEnumerable<char> enumerableChars ) {
                separators.AddRange(enumerableChars.Select(ch => ch.ToString()));
            }
        }

        return separators.ToArray();
    }

    private static char[] GetCharacters(UnicodeCategory category) {
        var characters = new List<char>();
        for ( var ch = 0; ch <= 0xFFFF; ch++ ) {
            if ( char.GetUnicodeCategory((char) ch) == category ) {
                characters.Add((char) ch);
            }
        }

        return characters.ToArray();
    }
}
