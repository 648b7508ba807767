/*
 * Captures a rich-edit paragraph's formatting from a Text Object Model range into plain nullable
 * fields, where null means unset, and compares, copies and subtracts such formats. The constructor
 * reads the ITextPara once and releases it. Zero numeric values are stored as null, so an unset
 * property and a zero one look alike. Without compares this format with another: it blanks fields
 * that match, writes explicit defaults where only the other one deviates, and returns null when
 * nothing is left. The constructor never sets Direction, so CompleteFor fills it in afterwards,
 * and RtfTabEntry holds one tab stop compared by value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.CustomRichEdit.Native;
using RENVETIX.CustomRichEdit.TextObjectModel;

namespace RENVETIX.RtfModel
{
	public class RtfParagraphFormat : IEquatable<RtfParagraphFormat>
	{
		/// <summary>
		/// The Has... properties report that a field is set. The HasNonDefault... ones also exclude
		/// the assumed default (left-to-right, left alignment, single spacing, no list, zero), and
		/// Without uses them to decide when to write an explicit reset.
		/// </summary>
		public bool HasDirection
		{
			get { return Direction != RtfParagraphDirection.Undefined; }
		}

		public bool HasNonDefaultDirection
		{
			get { return HasDirection && Direction != RtfParagraphDirection.LeftToRight; }
		}

		public bool DirectionIsRightToLeft
		{
			get { return Direction == RtfParagraphDirection.RightToLeft; }
		}

		public bool HasAlignment
		{
			get { return Alignment != null; }
		}

		public bool HasNonDefaultAlignment
		{
			get { return HasAlignment && Alignment != TomParaAlignment.tomAlignLeft; }
		}

		/// <summary>
		/// Maps the four alignments to lowercase names; any other value, including null, yields
		/// null.
		/// </summary>
		public string TranslatedAlignment
		{
			get
			{
				switch (Alignment)
				{
					case TomParaAlignment.tomAlignLeft:
						return "left";

					case TomParaAlignment.tomAlignCenter:
						return "center";

					case TomParaAlignment.tomAlignRight:
						return "right";

					case TomParaAlignment.tomAlignJustify:
						return "justify";

					default:
						return null;
				}
			}
		}

		public bool HasNonDefaultFirstLineIndent
		{
			// Nullable Equals compares the stored float with 0f, so an explicit 0 is treated like
			// null here, though the field itself still tells them apart.
			get { return FirstLineIndent != null && !FirstLineIndent.Equals(0f); }
		}

		public bool HasNonDefaultSpaceBefore
		{
			get { return SpaceBefore != null && !SpaceBefore.Equals(0f); }
		}

		public bool HasNonDefaultSpaceAfter
		{
			get { return SpaceAfter != null && !SpaceAfter.Equals(0f); }
		}

		public bool HasNonDefaultLeftIndent
		{
			get { return LeftIndent != null && !LeftIndent.Equals(0f); }
		}

		public bool HasNonDefaultRightIndent
		{
			get { return RightIndent != null && !RightIndent.Equals(0f); }
		}

		public bool HasNonDefaultLineSpacingRule
		{
			get { return LineSpacingRule != null && LineSpacingRule != TomLineSpacingRule.tomLineSpaceSingle; }
		}

		public bool HasNonDefaultLineSpacing
		{
			get { return LineSpacing != null && !LineSpacing.Equals(0f); }
		}

		public bool HasNonDefaultListTypeModifier
		{
			get { return ListTypeModifier != null && ListTypeModifier != TomListTypeModifier.tomListNoModifier; }
		}

		public bool HasNonDefaultListType
		{
			get { return ListType != null && ListType != TomListType.tomListNone; }
		}

		public bool HasNonDefaultListAlignment
		{
			get { return ListAlignment != null && ListAlignment != TomListAlignment.tomListAlignLeft; }
		}

		public bool HasNonDefaultListStart
		{
			get { return ListStart != null && ListStart != 0; }
		}

		public bool HasNonDefaultListLevelIndex
		{
			get { return ListLevelIndex != null && ListLevelIndex != 0; }
		}

		public bool HasNonDefaultListTab
		{
			get { return ListTab != null && !ListTab.Equals(0f); }
		}

		public bool HasNonDefaultStyleHandle
		{
			get { return StyleHandle != null && StyleHandle != 0; }
		}

		/// <summary>
		/// Stays Undefined after the ITextRange constructor; CompleteFor sets it.
		/// </summary>
		public RtfParagraphDirection Direction = RtfParagraphDirection.Undefined;
		/// <summary>
		/// Bit set of the boolean paragraph properties that were on.
		/// </summary>
		public RtfParagraphStyle Flags = RtfParagraphStyle.None;
		public TomParaAlignment? Alignment;
		public float? FirstLineIndent;
		public float? SpaceBefore;
		public float? SpaceAfter;
		public float? LeftIndent;
		public float? RightIndent;
		public TomLineSpacingRule? LineSpacingRule;
		public float? LineSpacing;
		public TomListTypeModifier? ListTypeModifier;
		public TomListType? ListType;
		public TomListAlignment? ListAlignment;
		public int? ListStart;
		public int? ListLevelIndex;
		public float? ListTab;
		public int? StyleHandle;
		/// <summary>
		/// Tab stops in the order GetTab returned them; the order matters for Equals and Without.
		/// </summary>
		public List<RtfTabEntry> Tabs = new List<RtfTabEntry>();

		/// <summary>
		/// Only Clone uses this; it starts with Direction Undefined, no flags and an empty tab
		/// list.
		/// </summary>
		private RtfParagraphFormat()
		{ }

		public RtfParagraphFormat(ITextRange textRange)
		{
			// Reading Para yields a COM object, and the finally block releases it even if a getter
			// throws.
			ITextPara textPara = textRange.Para;
			try
			{
				// A TOM boolean property reads -1 when on; any other value leaves the flag clear.
				if (textPara.Hyphenation == -1)
					Flags |= RtfParagraphStyle.Hyphenation;
				if (textPara.KeepTogether == -1)
					Flags |= RtfParagraphStyle.KeepTogether;
				if (textPara.KeepWithNext == -1)
					Flags |= RtfParagraphStyle.KeepWithNext;
				if (textPara.NoLineNumber == -1)
					Flags |= RtfParagraphStyle.NoLineNumber;
				if (textPara.PageBreakBefore == -1)
					Flags |= RtfParagraphStyle.PageBreakBefore;
				if (textPara.WidowControl == -1)
					Flags |= RtfParagraphStyle.WidowControl;

				// Alignment and LineSpacingRule are cast directly, so both are always set after
				// this constructor, even when the raw value is zero.
				Alignment = (TomParaAlignment)textPara.Alignment;
				// FloatPropertyValue turns 0 into null, so a zero indent or spacing is stored as
				// unset.
				FirstLineIndent = FloatPropertyValue(textPara.FirstLineIndent);
				SpaceBefore = FloatPropertyValue(textPara.SpaceBefore);
				SpaceAfter = FloatPropertyValue(textPara.SpaceAfter);
				LeftIndent = FloatPropertyValue(textPara.LeftIndent);
				RightIndent = FloatPropertyValue(textPara.RightIndent);
				LineSpacingRule = (TomLineSpacingRule)textPara.LineSpacingRule;
				LineSpacing = FloatPropertyValue(textPara.LineSpacing);
				int listTypeInt = textPara.ListType;
				// The packed list type keeps a modifier in the 0xF0000 bits and the type in the
				// rest; for example, 0x10003 gives modifier 0x10000 and type 3.
				ListTypeModifier = (TomListTypeModifier)(listTypeInt & 0xF0000);
				ListType = (TomListType)(listTypeInt & ~0xF0000);
				ListAlignment = (TomListAlignment)textPara.ListAlignment;
				ListStart = IntPropertyValue(textPara.ListStart);
				ListLevelIndex = IntPropertyValue(textPara.ListLevelIndex);
				ListTab = FloatPropertyValue(textPara.ListTab);
				// A style handle of 0 becomes null.
				StyleHandle = IntPropertyValue(textPara.Style);
				int tabCount = textPara.TabCount;
				// Each tab stop is copied into a value object, so nothing refers back to the COM
				// object after it is released.
				for (int tabIndex = 0; tabIndex < tabCount; ++tabIndex)
				{
					float pos;
					int alignment, style;
					textPara.GetTab(tabIndex, out pos, out alignment, out style);
					Tabs.Add(new RtfTabEntry(pos, (TomTabAlignment)alignment, (TomTabStyle)style));
				}
			}
			finally
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(textPara);
			}
		}

		/// <summary>
		/// Zero maps to null and any other value is kept: 2.5f stays 2.5f, while 0f becomes null.
		/// </summary>
		private static float? FloatPropertyValue(float origValue)
		{
			return !origValue.Equals(0f) ? (float?)origValue : null;
		}

		private static int? IntPropertyValue(int origValue)
		{
			return origValue != 0 ? (int?)origValue : null;
		}

		/// <summary>
		/// Compares every field, including Direction, and compares Tabs item by item in order;
		/// nullable fields are equal when both are null or both hold the same value.
		/// </summary>
		public bool Equals(RtfParagraphFormat otherParaFormat)
		{
			if (ReferenceEquals(this, otherParaFormat))
				return true;

			if (Direction != otherParaFormat.Direction)
				return false;
			if (Flags != otherParaFormat.Flags)
				return false;
			if (!Alignment.Equals(otherParaFormat.Alignment))
				return false;
			if (!LineSpacingRule.Equals(otherParaFormat.LineSpacingRule))
				return false;
			if (!ListTypeModifier.Equals(otherParaFormat.ListTypeModifier))
				return false;
			if (!ListType.Equals(otherParaFormat.ListType))
				return false;
			if (!ListAlignment.Equals(otherParaFormat.ListAlignment))
				return false;
			if (!FirstLineIndent.Equals(otherParaFormat.FirstLineIndent))
				return false;
			if (!SpaceBefore.Equals(otherParaFormat.SpaceBefore))
				return false;
			if (!SpaceAfter.Equals(otherParaFormat.SpaceAfter))
				return false;
			if (!LeftIndent.Equals(otherParaFormat.LeftIndent))
				return false;
			if (!RightIndent.Equals(otherParaFormat.RightIndent))
				return false;
			if (!LineSpacing.Equals(otherParaFormat.LineSpacing))
				return false;
			if (!ListStart.Equals(otherParaFormat.ListStart))
				return false;
			if (!ListLevelIndex.Equals(otherParaFormat.ListLevelIndex))
				return false;
			if (!ListTab.Equals(otherParaFormat.ListTab))
				return false;
			if (!StyleHandle.Equals(otherParaFormat.StyleHandle))
				return false;
			if (!Tabs.SequenceEqual(otherParaFormat.Tabs))
				return false;

			return true;
		}

		public override bool Equals(object obj)
		{
			RtfParagraphFormat otherPara = obj as RtfParagraphFormat;
			return otherPara != null && Equals(otherPara);
		}

		/// <summary>
		/// Combines only fields that Equals also compares, so equal formats hash alike; formats
		/// that differ only elsewhere share a hash.
		/// </summary>
		public override int GetHashCode()
		{
			return Flags.GetHashCode() + Alignment.GetHashCode() + LineSpacingRule.GetHashCode();
		}

		/// <summary>
		/// Copies every field; the new Tabs list holds the same RtfTabEntry objects, which cannot
		/// change once built.
		/// </summary>
		public RtfParagraphFormat Clone()
		{
			RtfParagraphFormat cloned = new RtfParagraphFormat
				{
					Direction = Direction,
					Flags = Flags,
					Alignment = Alignment,
					LineSpacingRule = LineSpacingRule,
					ListTypeModifier = ListTypeModifier,
					ListType = ListType,
					ListAlignment = ListAlignment,
					FirstLineIndent = FirstLineIndent,
					SpaceBefore = SpaceBefore,
					SpaceAfter = SpaceAfter,
					LeftIndent = LeftIndent,
					RightIndent = RightIndent,
					LineSpacing = LineSpacing,
					ListStart = ListStart,
					ListLevelIndex = ListLevelIndex,
					ListTab = ListTab,
					StyleHandle = StyleHandle,
				};
			cloned.Tabs.AddRange(Tabs);
			return cloned;
		}

		/// <summary>
		/// Returns what this format adds on top of otherFormat, or null if it adds nothing. For
		/// each field, a value equal to the other's gives null. If this side is unset or default
		/// while the other is non-default, the result gets the explicit default so it resets the
		/// field. Otherwise this value stays: LeftIndent null against 36 gives 0, 36 against 36
		/// gives null, and 18 against 36 keeps 18.
		/// </summary>
		internal RtfParagraphFormat Without(RtfParagraphFormat otherFormat)
		{
			var subtracted = Clone();

			if (Direction.Equals(otherFormat.Direction))
				subtracted.Direction = RtfParagraphDirection.Undefined;
			else if (!HasNonDefaultDirection && otherFormat.HasNonDefaultDirection)
				subtracted.Direction = RtfParagraphDirection.LeftToRight;

			// Flags set in otherFormat are dropped; flags set only here remain.
			subtracted.Flags &= ~otherFormat.Flags;

			if (Alignment.Equals(otherFormat.Alignment))
				subtracted.Alignment = null;
			else if (!HasNonDefaultAlignment && otherFormat.HasNonDefaultAlignment)
				subtracted.Alignment = TomParaAlignment.tomAlignLeft;

			if (LineSpacingRule.Equals(otherFormat.LineSpacingRule))
				subtracted.LineSpacingRule = null;
			else if (!HasNonDefaultLineSpacingRule && otherFormat.HasNonDefaultLineSpacingRule)
				subtracted.LineSpacingRule = TomLineSpacingRule.tomLineSpaceSingle;

			if (ListTypeModifier.Equals(otherFormat.ListTypeModifier))
				subtracted.ListTypeModifier = null;
			else if (!HasNonDefaultListTypeModifier && otherFormat.HasNonDefaultListTypeModifier)
				subtracted.ListTypeModifier = TomListTypeModifier.tomListNoModifier;

			if (ListType.Equals(otherFormat.ListType))
				subtracted.ListType = null;
			else if (!HasNonDefaultListType && otherFormat.HasNonDefaultListType)
				subtracted.ListType = TomListType.tomListNone;

			if (ListAlignment.Equals(otherFormat.ListAlignment))
				subtracted.ListAlignment = null;
			else if (!HasNonDefaultListAlignment && otherFormat.HasNonDefaultListAlignment)
				subtracted.ListAlignment = TomListAlignment.tomListAlignLeft;

			if (FirstLineIndent.Equals(otherFormat.FirstLineIndent))
				subtracted.FirstLineIndent = null;
			else if (!HasNonDefaultFirstLineIndent && otherFormat.HasNonDefaultFirstLineIndent)
				subtracted.FirstLineIndent = 0;

			if (SpaceBefore.Equals(otherFormat.SpaceBefore))
				subtracted.SpaceBefore = null;
			else if (!HasNonDefaultSpaceBefore && otherFormat.HasNonDefaultSpaceBefore)
				subtracted.SpaceBefore = 0;

			if (SpaceAfter.Equals(otherFormat.SpaceAfter))
				subtracted.SpaceAfter = null;
			else if (!HasNonDefaultSpaceAfter && otherFormat.HasNonDefaultSpaceAfter)
				subtracted.SpaceAfter = 0;

			if (LeftIndent.Equals(otherFormat.LeftIndent))
				subtracted.LeftIndent = null;
			else if (!HasNonDefaultLeftIndent && otherFormat.HasNonDefaultLeftIndent)
				subtracted.LeftIndent = 0;

			if (RightIndent.Equals(otherFormat.RightIndent))
				subtracted.RightIndent = null;
			else if (!HasNonDefaultRightIndent && otherFormat.HasNonDefaultRightIndent)
				subtracted.RightIndent = 0;

			if (LineSpacing.Equals(otherFormat.LineSpacing))
				subtracted.LineSpacing = null;
			else if (!HasNonDefaultLineSpacing && otherFormat.HasNonDefaultLineSpacing)
				subtracted.LineSpacing = 0;

			if (ListStart.Equals(otherFormat.ListStart))
				subtracted.ListStart = null;
			else if (!HasNonDefaultListStart && otherFormat.HasNonDefaultListStart)
				subtracted.ListStart = 0;

			if (ListLevelIndex.Equals(otherFormat.ListLevelIndex))
				subtracted.ListLevelIndex = null;
			else if (!HasNonDefaultListLevelIndex && otherFormat.HasNonDefaultListLevelIndex)
				subtracted.ListLevelIndex = 0;

			if (ListTab.Equals(otherFormat.ListTab))
				subtracted.ListTab = null;
			else if (!HasNonDefaultListTab && otherFormat.HasNonDefaultListTab)
				subtracted.ListTab = 0;

			if (StyleHandle.Equals(otherFormat.StyleHandle))
				subtracted.StyleHandle = null;
			else if (!HasNonDefaultStyleHandle && otherFormat.HasNonDefaultStyleHandle)
				subtracted.StyleHandle = 0;

			// Tabs are cleared only when both lists match exactly; otherwise the whole list is
			// kept.
			if (Tabs.SequenceEqual(otherFormat.Tabs))
				subtracted.Tabs.Clear();

			// ContainsOnlyDefaults tests for null, not zero, so explicit resets written above keep
			// the result non-null.
			return subtracted.ContainsOnlyDefaults() ? null : subtracted;
		}

		/// <summary>
		/// Only Direction is taken from the struct: the RTL paragraph effect gives RightToLeft, and
		/// its absence gives LeftToRight. A null struct leaves Direction as it was.
		/// </summary>
		public void CompleteFor(PARAFORMAT2 paraFormatStruct)
		{
			if (paraFormatStruct == null)
				return;

			Direction = paraFormatStruct.wEffects.HasFlag(ParaFormatEffects.PFE_RTLPARA) ?
				RtfParagraphDirection.RightToLeft : RtfParagraphDirection.LeftToRight;
		}

		/// <summary>
		/// True when every field is unset: Direction Undefined, no flags, all nullables null and no
		/// tabs.
		/// </summary>
		private bool ContainsOnlyDefaults()
		{
			return
				!HasDirection &&
				Flags == RtfParagraphStyle.None &&
				Alignment == null &&
				LineSpacingRule == null &&
				ListTypeModifier == null &&
				ListType == null &&
				ListAlignment == null &&
				FirstLineIndent == null &&
				SpaceBefore == null &&
				SpaceAfter == null &&
				LeftIndent == null &&
				RightIndent == null &&
				LineSpacing == null &&
				ListStart == null &&
				ListLevelIndex == null &&
				ListTab == null &&
				StyleHandle == null &&
				Tabs.Count <= 0;
		}
	}

	/// <summary>
	/// One tab stop made of position, alignment and style, fixed at construction.
	/// </summary>
	public class RtfTabEntry : IEquatable<RtfTabEntry>
	{
		private readonly float Pos;
		private readonly TomTabAlignment Alignment;
		private readonly TomTabStyle Style;

		public RtfTabEntry(float pos, TomTabAlignment alignment, TomTabStyle style)
		{
			Pos = pos;
			Alignment = alignment;
			Style = style;
		}

		public bool Equals(RtfTabEntry otherTabEntry)
		{
			if (ReferenceEquals(this, otherTabEntry))
				return true;

			if (Alignment != otherTabEntry.Alignment)
				return false;
			if (Style != otherTabEntry.Style)
				return false;
			// Positions compare with exact float equality.
			if (Pos != otherTabEntry.Pos)
				return false;

			return true;
		}

		public override bool Equals(object obj)
		{
			RtfTabEntry otherTabEntry = obj as RtfTabEntry;
			return otherTabEntry != null && Equals(otherTabEntry);
		}

		public override int GetHashCode()
		{
			// Pos is left out of the hash, so entries that differ only in position share a hash;
			// Equals still tells them apart.
			return Alignment.GetHashCode() + Style.GetHashCode();
		}
	}
}
