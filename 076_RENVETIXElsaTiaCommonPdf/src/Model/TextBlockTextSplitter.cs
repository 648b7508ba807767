/*
 * Splits a page's text into paragraph, sentence and word ranges in page character indices, using
 * each text block's map from positions to page indices. Words and sentences are split inside each
 * block's own text, then shifted into page indices by CorrectIndices. Sentences are also joined
 * across a block and its following block when the break falls mid-sentence. Paragraphs are whole
 * blocks, with chains of following blocks merged into one span. Every result list is sorted with
 * RangeComparer, and the separator tables are built once in the static constructor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Common.Pdf.Model
{
	public static class TextBlockTextSplitter
	{
		private static readonly string[] ParagraphSeparators;

		private static readonly string[] SentenceSeparators;

		private static readonly string[] WordSeparators;

		static TextBlockTextSplitter()
		{
			ParagraphSeparators = GetSeparators("\r\n".NlsNeutral(), "\n".NlsNeutral(), "\r".NlsNeutral(), UnicodeCategory.ParagraphSeparator);
			SentenceSeparators = GetSeparators('.', '!', '?');
			// Word separators include every sentence separator plus all characters of the space
			// and line separator categories.
			WordSeparators = GetSeparators(' ', ',', ':', ';', '\t', SentenceSeparators, UnicodeCategory.SpaceSeparator, UnicodeCategory.LineSeparator);
		}

		/// <summary>
		/// Blocks failing Validate are skipped. A block whose range is already in handled, because
		/// an earlier chain reached it as a following block, is skipped so that each chain yields
		/// one paragraph. A chain of one gives that block's range; a longer chain gives the span
		/// from its smallest start to its largest end.
		/// </summary>
		public static IEnumerable<Range> GetParagraphs(RENVETIX.ElsaTia.Common.Pdf.Model.PageModel.PdfModelPage page, bool trim)
		{
			List<Range> paragraphs = new List<Range>();
			List<Range> handled = new List<Range>();
			foreach (TextBlock textBlock in page.TextBlocks)
			{
				if (!Validate(textBlock))
				{
					continue;
				}
				Range blockRange = GetTextBlock(textBlock);
				if (Contains(handled, blockRange))
				{
					continue;
				}
				List<Range> allRangesFromCorrespondingTextblocks = GetAllRangesFromCorrespondingTextblocks(textBlock);
				handled.AddRange(allRangesFromCorrespondingTextblocks);
				if (allRangesFromCorrespondingTextblocks.Count <= 1)
				{
					paragraphs.AddRange(allRangesFromCorrespondingTextblocks);
					continue;
				}
				Range melded = MeldTextblocks(allRangesFromCorrespondingTextblocks);
				paragraphs.Add(melded);
			}
			paragraphs.Sort(new RangeComparer());
			return paragraphs;
		}

		private static IEnumerable<Range> GetTextblocks(TextBlock tb)
		{
			return new List<Range> { GetTextBlock(tb) };
		}

		/// <summary>
		/// The range runs from the key of the map's first entry to the key of its last entry. An
		/// empty map makes First throw.
		/// </summary>
		private static Range GetTextBlock(TextBlock tb)
		{
			return Range.StartEnd(((IEnumerable<KeyValuePair<int, RENVETIX.ElsaTia.Common.Geometry.Rect>>)tb.CharacterRectanglesWithIndices).First().Key, ((IEnumerable<KeyValuePair<int, RENVETIX.ElsaTia.Common.Geometry.Rect>>)tb.CharacterRectanglesWithIndices).Last().Key);
		}

		private static bool Contains(IEnumerable<TextBlock> blocks, Range range)
		{
			foreach (TextBlock block in blocks)
			{
				if (((IEnumerable<KeyValuePair<int, RENVETIX.ElsaTia.Common.Geometry.Rect>>)block.CharacterRectanglesWithIndices).First().Key == range.Start && ((IEnumerable<KeyValuePair<int, RENVETIX.ElsaTia.Common.Geometry.Rect>>)block.CharacterRectanglesWithIndices).Last().Key == range.End)
				{
					return true;
				}
			}
			return false;
		}

		private static bool Contains(IEnumerable<Range> ranges, Range range)
		{
			return ranges.Contains<Range>(range);
		}

		public static IEnumerable<Range> GetWords(RENVETIX.ElsaTia.Common.Pdf.Model.PageModel.PdfModelPage page, bool trim)
		{
			List<Range> words = new List<Range>();
			foreach (TextBlock textBlock in page.TextBlocks)
			{
				IEnumerable<Range> ranges = RENVETIX.ElsaTia.Common.Text.TextSplitter.SplitText(textBlock.Text, 0, RENVETIX.ElsaTia.Common.Text.TextSplitter.WordSeparatorArray, StringComparison.Ordinal, null);
				// Trimming is applied according to the flag, and ranges left empty are dropped
				// before being shifted into page indices.
				IEnumerable<Range> trimmed = from range in RENVETIX.ElsaTia.Common.Text.TextSplitter.TrimRanges(textBlock.Text, trim, ranges)
					where range.Length > 0
					select range;
				words.AddRange(CorrectIndices(trimmed, textBlock));
			}
			words.Sort(new RangeComparer());
			return words;
		}

		public static IEnumerable<Range> GetSentences(RENVETIX.ElsaTia.Common.Pdf.Model.PageModel.PdfModelPage page, bool trim)
		{
			List<Range> sentences = new List<Range>();
			foreach (TextBlock textBlock in page.TextBlocks)
			{
				IEnumerable<Range> ranges = RENVETIX.ElsaTia.Common.Text.TextSplitter.SplitText(textBlock.Text, 0, SentenceSeparators, StringComparison.Ordinal, (range, delimiter) => range.Length > 0 && SentenceSeparators.Contains(delimiter));
				IEnumerable<Range> trimmed = from range in RENVETIX.ElsaTia.Common.Text.TextSplitter.TrimRanges(textBlock.Text, trim, ranges)
					where range.Length > 0
					select range;
				sentences.AddRange(CorrectIndices(trimmed, textBlock));
			}
			// Sorting here puts the list into page order before sentences are joined across
			// blocks; MeldSentences sorts again after joining.
			sentences.Sort(new RangeComparer());
			return MeldSentences(sentences, page);
		}

		/// <summary>
		/// A block is rejected when any two consecutive keys differ by more than 10. For example,
		/// keys 4, 5, 17 fail on the gap of 12, while 4, 5, 15 pass. Blocks with zero or one entry
		/// always pass.
		/// </summary>
		private static bool Validate(TextBlock tb)
		{
			for (int i = 1; i < tb.CharacterRectanglesWithIndices.Count; i++)
			{
				if (tb.CharacterRectanglesWithIndices[i].Key - tb.CharacterRectanglesWithIndices[i - 1].Key > 10)
				{
					return false;
				}
			}
			return true;
		}

		private static char GetChar(string txt, int idx)
		{
			return txt[idx];
		}

		private static bool Contains(string[] elements, char c)
		{
			foreach (string element in elements)
			{
				if (element.Equals(c.ToString()))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// With first set, the match is the first sentence whose End equals idx; otherwise it is
		/// the first whose Start equals idx. With no match, rng is default and the result is false.
		/// </summary>
		private static bool GetRange(List<Range> sentences, bool first, int idx, out Range rng)
		{
			foreach (Range sentence in sentences)
			{
				if (first)
				{
					if (sentence.End == idx)
					{
						rng = sentence;
						return true;
					}
				}
				else if (sentence.Start == idx)
				{
					rng = sentence;
					return true;
				}
			}
			rng = default(Range);
			return false;
		}

		/// <summary>
		/// Collects the block's range followed, recursively, by the ranges of its chain of
		/// following blocks, in chain order.
		/// </summary>
		private static List<Range> GetAllRangesFromCorrespondingTextblocks(TextBlock tb)
		{
			List<Range> ranges = new List<Range>();
			ranges.Add(GetTextBlock(tb));
			if (tb.HasFollowingTextblock && tb.FollowingTextblock != null)
			{
				ranges.AddRange(GetAllRangesFromCorrespondingTextblocks(tb.FollowingTextblock));
			}
			return ranges;
		}

		/// <summary>
		/// Order does not matter; for example, 40–60 and 10–30 give 10–60.
		/// </summary>
		private static Range MeldTextblocks(List<Range> textblocks)
		{
			int start = int.MaxValue;
			int end = int.MinValue;
			foreach (Range textblock in textblocks)
			{
				if (textblock.Start < start)
				{
					start = textblock.Start;
				}
				if (textblock.End > end)
				{
					end = textblock.End;
				}
			}
			return Range.StartEnd(start, end);
		}

		/// <summary>
		/// For each block with a following block, the page character just before the block's last
		/// key is checked. When that character is not a sentence separator, the sentence ending at
		/// that position is joined with the sentence starting one before the following block's
		/// first key. This minus one matches the shift applied by CorrectIndices. Joined pairs
		/// replace both originals, and unmatched sentences are kept unchanged.
		/// </summary>
		private static List<Range> MeldSentences(List<Range> sentences, RENVETIX.ElsaTia.Common.Pdf.Model.PageModel.PdfModelPage page)
		{
			List<Range> melded = new List<Range>();
			List<Range> consumed = new List<Range>();
			List<int> blockEnds = new List<int>();

			foreach (TextBlock textBlock in page.TextBlocks)
			{
				if (textBlock.HasFollowingTextblock)
				{
					int blockEnd = ((IEnumerable<KeyValuePair<int, RENVETIX.ElsaTia.Common.Geometry.Rect>>)textBlock.CharacterRectanglesWithIndices).Last().Key;
					blockEnds.Add(blockEnd);
					if (textBlock.FollowingTextblock != null && !Contains(SentenceSeparators, GetChar(page.Text, blockEnd - 1)))
					{
						int followingStart = ((IEnumerable<KeyValuePair<int, RENVETIX.ElsaTia.Common.Geometry.Rect>>)textBlock.FollowingTextblock.CharacterRectanglesWithIndices).First().Key;
						if (GetRange(sentences, first: true, blockEnd - 1, out Range rng) && GetRange(sentences, first: false, followingStart - 1, out Range rng2))
						{
							Range combined = Range.StartEnd(rng.Start, rng2.End);
							melded.Add(combined);
							consumed.Add(rng);
							consumed.Add(rng2);
						}
					}
				}
			}
			foreach (Range sentence in sentences)
			{
				if (!consumed.Contains(sentence))
				{
					melded.Add(sentence);
				}
			}
			melded.Sort(new RangeComparer());
			return melded;
		}

		/// <summary>
		/// A range's start within the block text is used directly as a position in the block's map,
		/// and that entry's key minus one becomes the page start; the length is kept. For example,
		/// start 3 and length 5 with map[3].Key 104 give a page range starting at 103 with length
		/// 5.
		/// </summary>
		private static IEnumerable<Range> CorrectIndices(IEnumerable<Range> rangesToBeCorrected, TextBlock textBlock)
		{
			List<Range> corrected = new List<Range>();
			foreach (Range range in rangesToBeCorrected)
			{
				Range correctedRange = Range.StartLength(textBlock.CharacterRectanglesWithIndices[range.Start].Key - 1, range.Length);
				corrected.Add(correctedRange);
			}
			return corrected;
		}

		/// <summary>
		/// Flattens mixed arguments into single strings. A string is added whole, a char becomes a
		/// one-character string, a Unicode category expands to every character in it, and string or
		/// char collections are added per element. Other types are ignored, and a null array gives
		/// an empty result. The string test comes before the IEnumerable&lt;char&gt; test so that a
		/// string is never split into characters.
		/// </summary>
		private static string[] GetSeparators(params object[] values)
		{
			if (values == null)
			{
				return Array.Empty<string>();
			}
			List<string> separators = new List<string>();
			foreach (object value in values)
			{
				if (value is string)
				{
					separators.Add((string)value);
					continue;
				}
				if (value is char)
				{
					separators.Add(((char)value).ToString());
					continue;
				}
				if (value is UnicodeCategory)
				{
					separators.AddRange(from ch in GetCharacters((UnicodeCategory)value)
						select ch.ToString());
					continue;
				}
				if (value is string[])
				{
					separators.AddRange((string[])value);
					continue;
				}
				if (value is IEnumerable<string> collection)
				{
					separators.AddRange(collection);
					continue;
				}
				if (value is char[])
				{
					separators.AddRange(from ch in (char[])value
						select ch.ToString());
					continue;
				}
				if (!(value is IEnumerable<char> source))
				{
					continue;
				}
				separators.AddRange(from ch in source
					select ch.ToString());
			}
			return separators.ToArray();
		}

		/// <summary>
		/// Scans all 65,536 UTF-16 code units one by one, so characters outside the basic plane are
		/// never included. It runs once per category in the static constructor, three times in all.
		/// </summary>
		private static char[] GetCharacters(UnicodeCategory category)
		{
			List<char> characters = new List<char>();
			for (int i = 0; i <= ushort.MaxValue; i++)
			{
				if (char.GetUnicodeCategory((char)i) == category)
				{
					characters.Add((char)i);
				}
			}
			return characters.ToArray();
		}
	}
}
