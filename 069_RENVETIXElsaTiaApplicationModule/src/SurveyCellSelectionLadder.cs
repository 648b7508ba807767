using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model.Services.Text;
using Range = RENVETIX.ElsaTia.Common.Range;
using TextEnumerationType = RENVETIX.ElsaTia.Model.Services.Text.TextEnumerationType;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey;

/// <summary>
/// How far a click into a cell reaches.
///
/// A left click places the caret. Each repeated click extends the selection one
/// step, until the whole cell is selected.
/// </summary>
/// <remarks>
/// Word and sentence come from the ICU breaker, paragraphs from the text splitter.
/// </remarks>
internal static class SurveyCellSelectionLadder {
	/// <summary>Takes the next step. The anchor is the caret, and stays put.</summary>
	internal static SurveyCellSelection Advance(String text, Int32 anchorIndex, SurveyCellSelectionLevel currentLevel) {
		// The anchor is clamped into 0 to the text length, so a stale index never reaches the
		// breaker.
		Int32 anchor = ClampAnchor (text, anchorIndex);
		// After Cell, the next click returns to the cursor without computing ranges.
		if (NextLevel (currentLevel) == SurveyCellSelectionLevel.Cursor) {
			return new SurveyCellSelection (SurveyCellSelectionLevel.Cursor, anchor, 0);
		}
		// Empty, word-less or all-white-space text has nothing to select; the result is Cursor,
		// and the caller starts over.
		if (!TryGetRanges (text, anchor, out LadderRanges ranges)) {
			return new SurveyCellSelection (SurveyCellSelectionLevel.Cursor, anchor, 0);
		}

		Range current = ranges.RangeFor (currentLevel, anchor);
		for (SurveyCellSelectionLevel candidate = NextLevel (currentLevel); true; candidate = NextLevel (candidate)) {
			Range candidateRange = ranges.RangeFor (candidate, anchor);
			// Levels that repeat the current range are skipped; Cell is never skipped, which ends
			// the loop.
			if (candidate != SurveyCellSelectionLevel.Cell && candidateRange.Equals (current)) {
				//This level selects exactly the same characters, as when a cell of
				//one sentence contains no paragraph beyond it. The click should do
				//more, not nothing, so it climbs on.
				continue;
			}
			// A range equal to the whole trimmed cell is reported as Cell, so the next click
			// starts over. E.g. a one-word cell goes from Cursor straight to Cell.
			return new SurveyCellSelection (candidateRange.Equals (ranges.Cell) ? SurveyCellSelectionLevel.Cell : candidate, candidateRange.Start, candidateRange.Length);
		}
	}
	private static SurveyCellSelectionLevel NextLevel(SurveyCellSelectionLevel level) {
		switch (level) {
			case SurveyCellSelectionLevel.Cursor:
				return SurveyCellSelectionLevel.Word;
			case SurveyCellSelectionLevel.Word:
				return SurveyCellSelectionLevel.Sentence;
			case SurveyCellSelectionLevel.Sentence:
				return SurveyCellSelectionLevel.Paragraph;
			case SurveyCellSelectionLevel.Paragraph:
				return SurveyCellSelectionLevel.Cell;
			case SurveyCellSelectionLevel.Cell:
				//The ladder climbs and then starts over, with the next click placing
				//the caret again.
				return SurveyCellSelectionLevel.Cursor;
			default:
				throw new NotSupportedException();
		}
	}
	private static Boolean TryGetRanges(String text, Int32 anchor, out LadderRanges ranges) {
		ranges = default;
		if (String.IsNullOrEmpty (text)) {
			return false;
		}
		IReadOnlyList<Range> words = GetWords (text);
		if (words.Count == 0) {
			return false;
		}
		if (!TryGetTrimmedRange (text, out Range cell)) {
			return false;
		}
		Range word = PickWord (words, anchor);
		// A sentence is searched around the word, a paragraph around the sentence; with no
		// enclosing range, each falls back to the inner one.
		Range sentence = Enclosing (TextEnumerationService.GetTextRangesUsingICU (text, true, TextEnumerationType.Sentences), word);
		Range paragraph = Enclosing (TextSplitter.GetParagraphs (text, true), sentence);
		ranges = new LadderRanges (word, sentence, paragraph, cell);
		return true;
	}
	private static IReadOnlyList<Range> GetWords(String text) {
		return TextEnumerationService.GetTextRangesUsingICU (text, true, TextEnumerationType.Words).ToList();
	}
	private static Range PickWord(IReadOnlyList<Range> words, Int32 anchor) {
		for (Int32 i = 0; i < words.Count; i++) {
			//A caret right behind a word still belongs to that word; further on,
			//it means the word that follows.
			if (anchor <= words[i].End + 1) {
				return words[i];
			}
		}
		return words[words.Count - 1];
	}
	/// <summary>
	/// The first range that contains <paramref name="inner"/>, or
	/// <paramref name="inner"/> itself when none does.
	/// </summary>
	private static Range Enclosing(IEnumerable<Range> ranges, Range inner) {
		foreach (Range range in ranges) {
			if (range.Contains (inner)) {
				return range;
			}
		}
		return inner;
	}
	/// <summary>
	/// The cell, without its outer white space.
	/// </summary>
	private static Boolean TryGetTrimmedRange(String text, out Range range) {
		range = default;
		if (String.IsNullOrEmpty (text)) {
			return false;
		}
		Int32 start = 0;
		while (start < text.Length && Char.IsWhiteSpace (text[start])) {
			start++;
		}
		Int32 end = text.Length - 1;
		while (end >= start && Char.IsWhiteSpace (text[end])) {
			end--;
		}
		if (end < start) {
			return false;
		}
		// End is the last non-white-space character, inclusive.
		range = Range.StartEnd (start, end);
		return true;
	}
	private static Int32 ClampAnchor(String text, Int32 anchorIndex) {
		Int32 length = text?.Length ?? 0;
		if (anchorIndex < 0) {
			return 0;
		}
		return anchorIndex > length ? length : anchorIndex;
	}
	private readonly struct LadderRanges {
		internal LadderRanges(Range word, Range sentence, Range paragraph, Range cell) {
			Word = word;
			Sentence = sentence;
			Paragraph = paragraph;
			Cell = cell;
		}
		internal Range Word {
			get;
		}
		internal Range Sentence {
			get;
		}
		internal Range Paragraph {
			get;
		}
		internal Range Cell {
			get;
		}
		internal Range RangeFor(SurveyCellSelectionLevel level, Int32 anchor) {
			switch (level) {
				case SurveyCellSelectionLevel.Cursor:
					return Range.StartLength (anchor, 0);
				case SurveyCellSelectionLevel.Word:
					return Word;
				case SurveyCellSelectionLevel.Sentence:
					return Sentence;
				case SurveyCellSelectionLevel.Paragraph:
					return Paragraph;
				case SurveyCellSelectionLevel.Cell:
					return Cell;
				default:
					throw new NotSupportedException();
			}
		}
	}
}
