/*
 * Represents a run of text with one character format inside the RTF model, keeping its text in a
 * TextualContentRepresentation that tracks an offset into it. Fragments can be merged with For or
 * JoinWith and trimmed of table characters. Combining marks can be moved between neighbours, and
 * fragments can be tested for group and cell markers. Valid indices add the offset to the original
 * start index, so removing or skipping leading text shifts them.
 */
using System;
using System.Globalization;
using System.Linq;
using RENVETIX.CustomRichEdit.TextObjectModel;

namespace RENVETIX.RtfModel
{
	public class RtfTextFragment : RtfBasicSegment
	{
		public readonly TextualContentRepresentation TextRepresentation;
		public string Text
		{
			get { return TextRepresentation.ModelText; }
			// Replacing the text clamps Offset to the new length, so Offset never points past the
			// end.
			set
			{
				TextRepresentation.ReinitializeModelText(value);
				Offset = Math.Min(Offset, TextLength);
			}
		}
		public int TextLength
		{
			get { return TextRepresentation.ModelTextLength; }
		}
		public int Offset
		{
			get { return TextRepresentation.ModelOffset; }
			set { TextRepresentation.ChangeModelOffset(value); }
		}
		public int ValidTextLength
		{
			get { return TextRepresentation.ValidModelTextLength; }
		}

		public RtfCharFormat Format;

		public RtfTextFragment(int start, int end, string text) : base(start, end)
		{
			TextRepresentation = new TextualContentRepresentation(this, text);
		}

		/// <summary>
		/// Merges fragments in order. The text is concatenated, the start comes from the first
		/// fragment's original start (0 if it has none), and the end from the last fragment that
		/// has an original end. The first non-null Format is kept. A null or empty sequence gives
		/// null.
		/// </summary>
		public static RtfTextFragment For(System.Collections.Generic.IEnumerable<RtfTextFragment> textFragments)
		{
			if ((textFragments == null) || !textFragments.Any())
				return null;

			string text = string.Empty;
			int startIndex = 0, endIndex = 0;
			RtfCharFormat format = null;
			bool first = true;
			foreach (RtfTextFragment textFragment in textFragments)
			{
				if (first)
				{
					text = textFragment.Text;
					startIndex = textFragment._OriginalStartIndex ?? startIndex;
					endIndex = textFragment._OriginalEndIndex ?? endIndex;
					format = textFragment.Format;
					first = false;
				}
				else
				{
					text += textFragment.Text;
					format = format ?? textFragment.Format;
					endIndex = textFragment._OriginalEndIndex ?? endIndex;
				}
			}
			return new RtfTextFragment(startIndex, endIndex, text)
					{
						Format = format
					};
		}

		public override int ValidStartIndex
		{
			get
			{
				// For example, an original start of 100 with Offset 2 gives a valid start of 102.
				int originalStartIndex = OriginalStartIndex;
				return originalStartIndex + Offset;
			}
		}

		public override int ValidEndIndex
		{
			get { return ValidStartIndex + ValidTextLength; }
		}

		public override bool WithAllTextFragmentsDoWhile(Func<RtfTextFragment, bool> action)
		{
			return action(this);
		}

		/// <summary>
		/// Returns the leading run of nonspacing, spacing combining or enclosing marks, or null
		/// when the text is empty or starts with another character; for two accents followed by a
		/// letter it returns the two accents.
		/// </summary>
		public string GetCombiningDiacriticalMarksAtStart()
		{
			string text = Text;
			int charIndex = 0;
			if (string.IsNullOrEmpty(text))
				return null;

			for (; charIndex < text.Length; ++charIndex)
			{
				UnicodeCategory category = CharUnicodeInfo.GetUnicodeCategory(text, charIndex);
				if ((category != UnicodeCategory.NonSpacingMark) &&
					(category != UnicodeCategory.SpacingCombiningMark) &&
					(category != UnicodeCategory.EnclosingMark))
					break;
			}
			return (charIndex == 0) ? null : text.Substring(0, charIndex);
		}

		/// <summary>
		/// Moves the marks onto the end of this fragment and extends the original end by their
		/// length to match.
		/// </summary>
		internal void AppendMisleadedText(string combiningDiacriticalMarks)
		{
			Text += combiningDiacriticalMarks;
			_OriginalEndIndex = _OriginalEndIndex + combiningDiacriticalMarks.Length;
		}

		/// <summary>
		/// Drops the marks from the front and advances the original start by the same count. Offset
		/// moves back by that count, floored at 0, since those characters are no longer in the
		/// text.
		/// </summary>
		internal void RemoveMisleadedTextAtStart(string combiningDiacriticalMarks)
		{
			int combiningDiacriticalMarksCharCount = combiningDiacriticalMarks.Length;
			Text = Text.Substring(combiningDiacriticalMarksCharCount);
			_OriginalStartIndex = _OriginalStartIndex + combiningDiacriticalMarksCharCount;
			Offset = Math.Max(Offset - combiningDiacriticalMarksCharCount, 0);
		}

		/// <summary>
		/// Keeps the text but moves Offset past the marks, so ValidStartIndex skips them.
		/// </summary>
		internal void ExcludeMisleadedTextAtStart(string combiningDiacriticalMarks)
		{
			Offset += combiningDiacriticalMarks.Length;
		}

		public bool IsHidden()
		{
			return (Format != null) && Format.Hidden;
		}

		public override bool DescribesStartOfGroup()
		{
			// Needs at least two characters: U+FFF9 followed by a carriage return.
			// DescribesEndOfGroup checks U+FFFB the same way.
			return (TextLength >= 2) && (Text[0] == 0xFFF9) && (Text[1] == '\r');
		}

		public override bool DescribesEndOfGroup()
		{
			return (TextLength >= 2) && (Text[0] == 0xFFFB) && (Text[1] == '\r');
		}

		public override bool ContainsCellEndTag()
		{
			// Looks only at the last four characters for \x07; for length 10 it checks indexes 9
			// down to 6.
			for (int cpIndex = TextLength - 1; cpIndex >= Math.Max(0, TextLength - 4); --cpIndex)
				if (Text[cpIndex] == '\x07')
					return true;
			return false;
		}

		public bool IsTerminatedByVerticalTab
		{
			get { return TextRepresentation.IsTerminatedByVerticalTab; }
		}

		internal void TrimInternalTableCharacters()
		{
			int cpIndex = TextLength - 1;
			bool breakCharacterAbsent = true;
			for (int i = cpIndex; i >= Math.Max(0, TextLength - 4); --i)
			{
				char ch = Text[i];
				if ((ch == '\x07') || (ch == '\uFFFF'))
				{
					int cutOffStartIndex = i;
					if ((cutOffStartIndex > 0) && (Text[cutOffStartIndex - 1] == '\uFFFF'))
						--cutOffStartIndex;
					Text = ((cutOffStartIndex == 0) ? "" : Text.Substring(0, cutOffStartIndex)) + (breakCharacterAbsent
								? "" : Text.Substring(i + 1, Math.Max(0, cpIndex - i)));
					return;
				}
				breakCharacterAbsent = false;
			}
		}

		/// <summary>
		/// Replaces Format with its difference from the default character format; does nothing when
		/// either one is missing.
		/// </summary>
		internal void SlimDownCharFormat()
		{
			RtfCharFormat defaultCharFormat = DefaultCharacterFormat;
			if ((defaultCharFormat == null) || (Format == null))
				return;

			Format = Format.Without(defaultCharFormat);
		}

		public override void Accept(IRtfModelVisitor visitor)
		{
			visitor.Visit(this);
		}

		internal bool IsEmpty()
		{
			return TextRepresentation.IsEmpty();
		}

		public void EncodeTextUsing(Func<string, string> encodingFunction)
		{
			TextRepresentation.EncodeTextUsing(encodingFunction);
		}

		/// <summary>
		/// Stops at the first character for which action returns false; empty text returns true.
		/// </summary>
		public bool WithCharsDoWhile(Func<char, bool> action)
		{
			return Text.All(action);
		}

		internal override bool IsJoinable()
		{
			return !IsHidden();
		}

		/// <summary>
		/// Matches a separator that is not hidden and has at most three characters, each
		/// whitespace, '.', ',' or ';'; empty text also qualifies.
		/// </summary>
		internal override bool IsJoinableGap()
		{
			if (!IsJoinable())
				return false;

			if (TextLength > 3)
				return false;

			return Text.All(ch => (char.IsWhiteSpace(ch) || (ch == '.') || (ch == ',')) || (ch == ';'));
		}

		/// <summary>
		/// otherSegment must be an RtfTextFragment, as the cast requires. The two formats must both
		/// be null or be equal.
		/// </summary>
		internal override bool IsJoinable(RtfBasicSegment otherSegment)
		{
			if (!otherSegment.IsJoinable())
				return false;

			RtfTextFragment otherTextFragment = (RtfTextFragment)otherSegment;
			RtfCharFormat otherFormat = otherTextFragment.Format;
			return (((Format != null) && (otherFormat != null)) ? Format.Equals(otherFormat) : ((Format == null) && (otherFormat == null)));
		}

		/// <summary>
		/// Text becomes this + gap + end, where a gap that is not a text fragment adds nothing; the
		/// original end index is taken from endSegment.
		/// </summary>
		internal override void JoinWith(RtfBasicSegment gapSegment, RtfBasicSegment endSegment)
		{
			RtfTextFragment gapTextFragment = gapSegment as RtfTextFragment;
			RtfTextFragment endTextFragment = (RtfTextFragment)endSegment;
			Text = Text + (gapTextFragment == null ? "" : gapTextFragment.Text) + endTextFragment.Text;

			_OriginalEndIndex = endTextFragment._OriginalEndIndex;
		}

		public void EnsureStandardParagraphBreak()
		{
			TextRepresentation.EnsureStandardParagraphBreak();
		}

		public void RemoveBreakAtEnd()
		{
			TextRepresentation.RemoveBreakAtEnd();
		}
	}
}
