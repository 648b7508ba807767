/*
 * Converts the application's text document model into formatting values of the DevExpress rich
 * edit model and applies them to character and paragraph properties. ApplyCharacterStyle and
 * ApplyParagraphStyle bracket their writes with BeginUpdate/EndUpdate in try/finally and use the
 * small enum converters below, where unmatched values fall back to a neutral result such as None,
 * Normal, Left or Top. GetFontName tests a family's primary and secondary fonts for presence
 * through the destination's FontCache, then falls back to the generic names in its Parameters.
 * SetTabs merges a default tab grid with explicit stops into one sorted tab list.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Markup;
using DevExpress.Office;
using DevExpress.Office.NumberConverters;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.Model;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using MathExtensions = System.MathExtensions;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals
{
	internal static class RichEditExtensions
	{
		/// <summary>
		/// Reference family for FontExists: a requested family whose family names match this one's
		/// exactly is treated as absent.
		/// </summary>
		private static readonly System.Windows.Media.FontFamily FallbackFont = new System.Windows.Media.FontFamily("NonExistantFont918025DE63034514B1152138EF33F462}".NlsNeutral());

		public static int ToInt(this IConvertToInt<DocumentLogPosition> self)
		{
			return self.ToInt();
		}

		public static int ToInt(this IConvertToInt<RunIndex> self)
		{
			return self.ToInt();
		}

		public static int ToInt(this IConvertToInt<ParagraphIndex> self)
		{
			return self.ToInt();
		}

		/// <summary>
		/// Gives start..end L:length, e.g. "5..12 L:7"; a null range gives an empty string.
		/// </summary>
		public static string ToPrintString(this DevExpress.XtraRichEdit.API.Native.DocumentRange self)
		{
			return self == null ? string.Empty : string.Format("{0}..{1} L:{2}".NlsNeutral(), self.Start.ToPrintString(), self.End.ToPrintString(), self.Length);
		}

		public static string ToPrintString(this DevExpress.XtraRichEdit.API.Native.DocumentPosition self)
		{
			return self == (DevExpress.XtraRichEdit.API.Native.DocumentPosition)null ? string.Empty : self.ToInt().ToString();
		}

		/// <summary>
		/// Null clears the language to default(LangInfo) and turns proofing off. An empty string
		/// sets the invariant culture and turns proofing off. Any other string is parsed as a
		/// culture name, and proofing stays on even when that name is unknown.
		/// </summary>
		public static void ApplyLanguage(this CharacterFormattingBase characterFormatting, string lang)
		{
			characterFormatting.BeginUpdate();
			try
			{
				if (lang == null)
				{
					characterFormatting.LangInfo = default(LangInfo);
					characterFormatting.NoProof = true;
				}
				else if (lang.Length == 0)
				{
					characterFormatting.LangInfo = new LangInfo(CultureInfo.InvariantCulture, null, null);
					characterFormatting.NoProof = true;
				}
				else
				{
					// Only CultureNotFoundException is caught; an unknown name clears the language
					// instead of aborting the update, while other exceptions propagate after
					// EndUpdate runs.
					try
					{
						CultureInfo cultureInfo = new CultureInfo(lang);
						characterFormatting.LangInfo = new LangInfo(cultureInfo, null, null);
					}
					catch (CultureNotFoundException)
					{
						characterFormatting.LangInfo = default(LangInfo);
					}
					characterFormatting.NoProof = false;
				}
			}
			finally
			{
				characterFormatting.EndUpdate();
			}
		}

		/// <summary>
		/// A null fontName leaves the existing font names as they are, and a null isRightToLeft
		/// leaves the direction as it is. Size, bold, italic, underline, script, strikeout and both
		/// colors are always overwritten from the style.
		/// </summary>
		public static void ApplyCharacterStyle(this CharacterFormattingBase characterFormatting, RENVETIX.ElsaTia.Common.Text.DocumentModel.CharacterStyle style, bool? isRightToLeft = null, string fontName = null)
		{
			characterFormatting.BeginUpdate();
			try
			{
				if (fontName != null)
					characterFormatting.SetFontNameAll(fontName);
				characterFormatting.DoubleFontSize = style.FontSize.ToDoubleFontSize();
				characterFormatting.FontBold = style.FontStyle.ToBold();
				characterFormatting.FontItalic = style.FontStyle.ToItalic();
				characterFormatting.FontUnderlineType = style.Underline.ToUnderline();
				characterFormatting.Script = style.Effects.Script.ToScript();
				characterFormatting.FontStrikeoutType = style.Effects.StrikeTrough.ToStrikeoutType();
				characterFormatting.ForeColor = style.Color.ToColor();
				characterFormatting.BackColor = style.Background.ToColor();
				if (isRightToLeft.HasValue)
					characterFormatting.RightToLeft = isRightToLeft.Value;
			}
			finally
			{
				characterFormatting.EndUpdate();
			}
		}

		public static System.Drawing.Color ToColor(this Color self)
		{
			// A default color becomes Color.Empty rather than any ARGB value.
			return self.IsDefault ? System.Drawing.Color.Empty : System.Drawing.Color.FromArgb(self.Alpha, self.Red, self.Green, self.Blue);
		}

		public static UnderlineType ToUnderline(this Underline self)
		{
			switch (self)
			{
				case Underline.None:
					return UnderlineType.None;

				case Underline.Single:
					return UnderlineType.Single;

				default:
					return UnderlineType.None;
			}
		}

		public static CharacterFormattingScript ToScript(this Script self)
		{
			switch (self)
			{
				case Script.Normal:
					return CharacterFormattingScript.Normal;

				case Script.Superscript:
					return CharacterFormattingScript.Superscript;

				case Script.Subscript:
					return CharacterFormattingScript.Subscript;

				default:
					return CharacterFormattingScript.Normal;
			}
		}

		public static StrikeoutType ToStrikeoutType(this StrikeTrough self)
		{
			switch (self)
			{
				case StrikeTrough.None:
					return StrikeoutType.None;

				case StrikeTrough.Single:
					return StrikeoutType.Single;

				default:
					return StrikeoutType.None;
			}
		}

		/// <summary>
		/// Bold and BoldItalic give true; ToItalic reads the same enum for the italic half, so
		/// BoldItalic sets both flags.
		/// </summary>
		public static bool ToBold(this FontStyle self)
		{
			switch (self)
			{
				case FontStyle.Normal:
				case FontStyle.Italic:
					return false;

				case FontStyle.Bold:
				case FontStyle.BoldItalic:
					return true;

				default:
					return false;
			}
		}

		public static bool ToItalic(this FontStyle self)
		{
			switch (self)
			{
				case FontStyle.Normal:
				case FontStyle.Bold:
					return false;

				case FontStyle.Italic:
				case FontStyle.BoldItalic:
					return true;

				default:
					return false;
			}
		}

		/// <summary>
		/// The target takes the size doubled, so 12 pt gives 24 and 10.5 pt gives 21; other
		/// fractions are rounded by MathExtensions.Round.
		/// </summary>
		public static int ToDoubleFontSize(this FontSize self)
		{
			return (int)MathExtensions.Round(self.Points * 2);
		}

		/// <summary>
		/// Tries the primary font first, then each secondary font in order, and returns the first
		/// one the string overload accepts. If none is accepted, the generic family picks a name
		/// from Parameters, and any generic value not listed uses the UI font name.
		/// </summary>
		public static string GetFontName(this RichEditDestination self, FontFamily fontFamily)
		{
			var value = self.GetFontName(fontFamily.PrimaryFont);
			if (value != null)
				return value;
			foreach (var secondaryFont in fontFamily.SecondaryFonts)
			{
				value = self.GetFontName(secondaryFont);
				if (value != null)
					return value;
			}
			switch (fontFamily.GenericFont)
			{
				case GenericFont.Serif:
					return self.Parameters.GetGenericSerifFontName();

				case GenericFont.SansSerif:
					return self.Parameters.GetGenericSansSerifFontName();

				case GenericFont.Monospace:
					return self.Parameters.GetGenericMonospaceFontName();

				case GenericFont.BidirectionalSerif:
					return self.Parameters.GetGenericBiDirectionalFontName();

				default:
					return self.Parameters.GetGenericUserInterfaceFontName();
			}
		}

		public static string GetFontName(this RichEditDestination self, string fontName)
		{
			if (string.IsNullOrWhiteSpace(fontName))
				return null;
			// FontExists is passed to self.FontCache together with this name. A true result
			// returns the name unchanged; false returns null, so the caller moves on to its next
			// candidate.
			return self.FontCache.GetOrAddValue(fontName, _ => FontExists(fontName)) ? fontName : null;
		}

		private static bool FontExists(string fontName)
		{
			if (string.IsNullOrWhiteSpace(fontName))
				return false;
			var fontFamily = new System.Windows.Media.FontFamily(fontName);
			// A different number of family names already sets this family apart from FallbackFont,
			// so the font counts as present.
			if (fontFamily.FamilyNames.Count != FallbackFont.FamilyNames.Count)
				return true;
			// When the counts match, a language key that is missing here or maps to a different
			// name counts as present; only a match on every key and name returns false.
			foreach (var keyValuePair in FallbackFont.FamilyNames)
			{
				var familyName = fontFamily.FamilyNames.GetValueOrDefault(keyValuePair.Key);
				if (familyName != keyValuePair.Value)
					return true;
			}
			return false;
		}

		public static void ApplyParagraphStyle(this DevExpress.XtraRichEdit.Model.ParagraphProperties paragraphProperties, RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphStyle style)
		{
			paragraphProperties.BeginUpdate();
			try
			{
				paragraphProperties.Alignment = style.Alignment.ToParagraphAlignment(style.Direction);
				paragraphProperties.SpacingBefore = style.SpacingBefore.Value;
				paragraphProperties.SpacingAfter = style.SpacingAfter.Value;
				// For any direction other than LeftToRight the style's indents are swapped, e.g.
				// LeftIndent 720 in a right-to-left style lands in RightIndent.
				if (style.Direction == Direction.LeftToRight)
				{
					paragraphProperties.LeftIndent = style.LeftIndent.Value;
					paragraphProperties.RightIndent = style.RightIndent.Value;
				}
				else
				{
					paragraphProperties.RightIndent = style.LeftIndent.Value;
					paragraphProperties.LeftIndent = style.RightIndent.Value;
				}
				paragraphProperties.RightToLeft = style.Direction.ToRightToLeft();
				// The sign chooses the type and the magnitude is stored separately: 0 gives None,
				// 360 gives Indented 360, and -360 gives Hanging 360.
				if (style.FirstLineIndent.Value == 0)
				{
					paragraphProperties.FirstLineIndentType = ParagraphFirstLineIndent.None;
					paragraphProperties.FirstLineIndent = 0;
				}
				else if (style.FirstLineIndent.Value > 0)
				{
					paragraphProperties.FirstLineIndentType = ParagraphFirstLineIndent.Indented;
					paragraphProperties.FirstLineIndent = style.FirstLineIndent.Value;
				}
				else
				{
					paragraphProperties.FirstLineIndentType = ParagraphFirstLineIndent.Hanging;
					paragraphProperties.FirstLineIndent = MathExtensions.Abs(style.FirstLineIndent.Value);
				}
				paragraphProperties.LineSpacingType = ParagraphLineSpacing.Multiple;
				paragraphProperties.LineSpacing = (float)style.LineSpacing.Lines;
			}
			finally
			{
				paragraphProperties.EndUpdate();
			}
		}

		public static DevExpress.XtraRichEdit.Model.ParagraphAlignment ToParagraphAlignment(this RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphAlignment self, Direction direction)
		{
			// Left and Right are mirrored for any direction other than LeftToRight, matching the
			// indent swap in ApplyParagraphStyle. Center and Justified are unaffected, and unknown
			// values give Left.
			switch (self)
			{
				case RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphAlignment.Left:
					return direction == Direction.LeftToRight ? DevExpress.XtraRichEdit.Model.ParagraphAlignment.Left : DevExpress.XtraRichEdit.Model.ParagraphAlignment.Right;

				case RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphAlignment.Center:
					return DevExpress.XtraRichEdit.Model.ParagraphAlignment.Center;

				case RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphAlignment.Right:
					return direction == Direction.LeftToRight ? DevExpress.XtraRichEdit.Model.ParagraphAlignment.Right : DevExpress.XtraRichEdit.Model.ParagraphAlignment.Left;

				case RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphAlignment.Justified:
					return DevExpress.XtraRichEdit.Model.ParagraphAlignment.Justify;

				default:
					return DevExpress.XtraRichEdit.Model.ParagraphAlignment.Left;
			}
		}

		public static bool ToRightToLeft(this Direction self)
		{
			return self == Direction.RightToLeft;
		}

		public static NumberingFormat ToNumberingFormat(this OrderedListStyle self)
		{
			switch (self)
			{
				case OrderedListStyle.Number:
					return NumberingFormat.Decimal;

				case OrderedListStyle.NumberLeadingZero:
					return NumberingFormat.DecimalZero;

				case OrderedListStyle.LowerAlpha:
					return NumberingFormat.LowerLetter;

				case OrderedListStyle.UpperAlpha:
					return NumberingFormat.UpperLetter;

				case OrderedListStyle.LowerRoman:
					return NumberingFormat.LowerRoman;

				case OrderedListStyle.UpperRoman:
					return NumberingFormat.UpperRoman;

				default:
					return NumberingFormat.None;
			}
		}

		/// <summary>
		/// A non-positive defaultTabSpacing returns before anything is written, so the explicit
		/// tabStops are dropped as well. A null tabStops list counts as empty.
		/// </summary>
		public static void SetTabs(this DevExpress.XtraRichEdit.Model.Paragraph self, Twip defaultTabSpacing, IReadOnlyList<Twip> tabStops = null)
		{
			var sortedTabStops = new List<Twip>(tabStops ?? new Twip[0]);
			sortedTabStops.Sort();
			int tabStopIndex = 0;
			if (!defaultTabSpacing.IsPositive)
				return;
			var nextDefaultTab = defaultTabSpacing;
			var defaultTabStops = new List<Twip>();
			var maximumPosition = Twip.FromMillimeters(420);
			// Each pass adds the smaller of the next grid position and the next explicit stop, and
			// an exhausted stop list yields int.MaxValue. The loop ends after more than 50 entries
			// (at most 51) or once both candidates exceed 420 mm, so explicit stops past that
			// point are dropped. Example with spacing 720 and stops {1000}: 720, 1000, 1440, 2160
			// and so on.
			while (true)
			{
				var nextTabStop = tabStopIndex < sortedTabStops.Count ? sortedTabStops[tabStopIndex] : new Twip(int.MaxValue);
				if (defaultTabStops.Count <= 50)
				{
					if (!(nextDefaultTab > maximumPosition && nextTabStop > maximumPosition))
					{
						if (nextDefaultTab < nextTabStop)
						{
							defaultTabStops.Add(nextDefaultTab);
							nextDefaultTab += defaultTabSpacing;
						}
						else
						{
							defaultTabStops.Add(nextTabStop);
							++tabStopIndex;
							// An equal position advances the grid too, so a stop at 1440 is added
							// once. Duplicate explicit stops are each added.
							if (nextDefaultTab == nextTabStop)
								nextDefaultTab += defaultTabSpacing;
						}
					}
					else
						break;
				}
				else
					break;
			}
			// Reached when the first grid position is already past 420 mm and no explicit stop
			// lies within it; the paragraph's tabs are then left untouched.
			if (defaultTabStops.Count == 0)
				return;
			var tabs = new TabFormattingInfo();
			foreach (var tabStop in defaultTabStops)
			{
				// Every merged stop becomes a left-aligned tab with no leader.
				var tabInfo = new TabInfo(tabStop.Value, TabAlignmentType.Left, TabLeaderType.None, false);
				tabs.Add(tabInfo);
			}
			self.Tabs.SetTabs(tabs);
		}

		public static TableRowAlignment ToTableRowAlignment(this HorizontalAlignment self, bool isRightToLeft = false)
		{
			// Right-to-left mirrors Left and Right, and unknown values fall with Right onto Left.
			// Left-to-right keeps both and defaults to Left.
			if (isRightToLeft)
			{
				switch (self)
				{
					case HorizontalAlignment.Left:
						return TableRowAlignment.Right;

					case HorizontalAlignment.Center:
						return TableRowAlignment.Center;

					case HorizontalAlignment.Right:
					default:
						return TableRowAlignment.Left;
				}
			}
			else
			{
				switch (self)
				{
					case HorizontalAlignment.Left:
						return TableRowAlignment.Left;

					case HorizontalAlignment.Center:
						return TableRowAlignment.Center;

					case HorizontalAlignment.Right:
						return TableRowAlignment.Right;

					default:
						return TableRowAlignment.Left;
				}
			}
		}

		public static BorderLineStyle ToBorderLineStyle(this BorderStyle self)
		{
			// Every style other than None becomes a single line.
			switch (self)
			{
				case BorderStyle.None:
					return BorderLineStyle.None;

				default:
					return BorderLineStyle.Single;
			}
		}

		public static DevExpress.XtraRichEdit.Model.VerticalAlignment ToVerticalAlignment(this RENVETIX.ElsaTia.Common.Text.DocumentModel.VerticalAlignment self)
		{
			switch (self)
			{
				case RENVETIX.ElsaTia.Common.Text.DocumentModel.VerticalAlignment.Top:
					return DevExpress.XtraRichEdit.Model.VerticalAlignment.Top;

				case RENVETIX.ElsaTia.Common.Text.DocumentModel.VerticalAlignment.Center:
					return DevExpress.XtraRichEdit.Model.VerticalAlignment.Center;

				case RENVETIX.ElsaTia.Common.Text.DocumentModel.VerticalAlignment.Bottom:
					return DevExpress.XtraRichEdit.Model.VerticalAlignment.Bottom;

				default:
					return DevExpress.XtraRichEdit.Model.VerticalAlignment.Top;
			}
		}
	}
}
