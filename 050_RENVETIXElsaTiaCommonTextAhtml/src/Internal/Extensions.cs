/*
 * Converts the CSS and HTML styling of parsed elements into document-model styles, and turns those
 * styles back into CSS text. On the way in, element properties are read through AngleSharp's
 * computed CSS. Each `ApplyStyleSheet` overload folds one aspect at a time into an immutable
 * paragraph or character style. Each step returns the same instance when nothing changes, so
 * callers can compare by reference or value. Parsing helpers turn CSS length, font-size,
 * line-height and color strings into `Twip`, `FontSize`, ratios and `Color`, and return null for
 * unset, invalid or unsupported input. On the way out, the `CreateCssRule` family writes `.class {
 * name: value; }` blocks through a set of typed `AddCssProperty` overloads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using AngleSharp;
using AngleSharp.Css;
using AngleSharp.Css.Dom;
using AngleSharp.Html.Dom;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.BiDISupport;
using FontStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.FontStyle;
using Underline = RENVETIX.ElsaTia.Common.Text.DocumentModel.Underline;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
	/// <summary>
	/// Holds only static state: the scaling tables and the color map, built once in the static
	/// constructor and then read-only. Every public member is an extension method on either an
	/// element wrapper or a style value.
	/// </summary>
	internal static class Extensions
	{
		/// <summary>
		/// Ratio between adjacent sizes, used in several places: sub/superscript compensation,
		/// `smaller`/`larger`, the `x-large` keyword and HTML font size 5. Example: 12pt text under
		/// `larger` becomes 18pt.
		/// </summary>
		private const double SubScriptScaleFactor = 1.5d;
		/// <summary>
		/// Seven factors for the CSS absolute size keywords, from `xx-small` to `xx-large`.
		/// `ToAbsoluteSize` reads them at offset +3, so `medium` (0) lands at index 3, which holds
		/// 1.0.
		/// </summary>
		private static readonly double[]							AbsoluteScalingFactors;
		/// <summary>
		/// Seven factors for the HTML `&lt;font size&gt;` values 1 to 7, read by `ToHtmlFontSize`
		/// at index size−1.
		/// </summary>
		private static readonly double[]							HtmlFontScalingFactors;
		/// <summary>
		/// Case-insensitive lookup from CSS color names to RGB values, consulted by `ParseColor`
		/// only after the hex and rgb/rgba forms have been ruled out.
		/// </summary>
		private static readonly IReadOnlyDictionary<string, Color> 	NamedColorMap;
		
		/// <summary>
		/// Returned by `ToIetfTag` when no language is known at all (null input).
		/// </summary>
		private const string UndeterminedLanguageValue = "und";
		/// <summary>
		/// Returned by `ToIetfTag` for an explicitly empty language, as opposed to a missing one.
		/// </summary>
		private const string NoLanguageValue           = "zxx";

		/// <summary>
		/// Bit set that selects which paragraph properties `EmitCssProperties` writes.
		/// `DefaultTabStopSpacing` and `TabStops` have no branch there, so setting them emits
		/// nothing.
		/// </summary>
		[Flags]
		private enum ParagraphStyleProperties
		{
			LeftIndent          = 1 << 0,
			RightIndent         = 1 << 1,
			SpacingBefore       = 1 << 2,
			SpacingAfter        = 1 << 3,
			FirstLineIndent     = 1 << 4,
			Alignment           = 1 << 5,
			Direction           = 1 << 6,
			LineHeight          = 1 << 7,
			DefaultTabStopSpacing = 1 << 8,
			TabStops            = 1 << 9,
			All                 = LeftIndent | RightIndent | SpacingBefore | SpacingAfter | FirstLineIndent |
			                      Alignment | Direction | LineHeight | DefaultTabStopSpacing | TabStops
		}
		
		/// <summary>
		/// Both tables must be filled before any font-size conversion runs. The static constructor
		/// guarantees this before the first member access.
		/// </summary>
		static Extensions()
		{
			// Ordered smallest to largest. Inserting or removing an entry shifts every keyword,
			// because `ToAbsoluteSize` indexes by position.
			AbsoluteScalingFactors = new[]
			{
				// From Word...
				0.6d,							// XxSmall
				3.0d / 4.0d,					// XSmall
				8.0d / 9.0d, 					// Small
				1.0d, 							// Medium
				1.2d, 							// Large
				SubScriptScaleFactor,			// XLarge
				2.0d							// XxLarge
			};

			// The index is the HTML size minus one. Example: size 7 gives index 6, which is 3.0,
			// so a 12pt default renders at 36pt.
			HtmlFontScalingFactors = new[]
			{
				// From Word...
				0.6d,							// Size 1
				8.0d / 9.0d, 					// Size 2
				1.0d, 							// Size 3
				1.2d, 							// Size 4
				SubScriptScaleFactor,			// Size 5
				2.0d,							// Size 6
				3.0d							// Size 7
			};
			
			// Built last, so that it is in place before `ParseColor` can be called.
			NamedColorMap = CreateColorMap();
		}

		/// <summary>
		/// Returns -1 when the element's id attribute is missing or is not an invariant-culture
		/// integer. Callers cannot tell that apart from a literal id of "-1".
		/// </summary>
		public static int ParseId(this IHtmlElement element)
		{
			return int.TryParse(element.Id, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value)
				? value
				: -1;
		}

		/// <summary>
		/// Spacing collects margin plus, when `includeBorder` is true, the border width of the same
		/// side; padding is kept separate. Example: margin-left 10px with border-left-width 2px
		/// gives a SpacingLeft of 12px in twips. Every value goes through `GetSpacing`, so `em` is
		/// resolved against the element's own font size.
		/// </summary>
		public static void ApplyStyleSheetBoxModel(this IBoxElement self, bool includeBorder = true)
		{
			self.SpacingLeft = self.Element.GetSpacing(PropertyNames.MarginLeft);
			self.SpacingTop  = self.Element.GetSpacing(PropertyNames.MarginTop);
			self.SpacingRight  = self.Element.GetSpacing(PropertyNames.MarginRight);
			self.SpacingBottom = self.Element.GetSpacing(PropertyNames.MarginBottom);

			// Border widths are added on top of the margins already assigned above. The margins
			// must therefore be set first, or the `+=` would add to a stale value.
			if (includeBorder)
			{
				self.SpacingLeft   += self.Element.GetSpacing(PropertyNames.BorderLeftWidth);
				self.SpacingTop    += self.Element.GetSpacing(PropertyNames.BorderTopWidth);
				self.SpacingRight  += self.Element.GetSpacing(PropertyNames.BorderRightWidth);
				self.SpacingBottom += self.Element.GetSpacing(PropertyNames.BorderBottomWidth);
			}
			
			self.PaddingLeft = self.Element.GetSpacing(PropertyNames.PaddingLeft);
			self.PaddingTop  = self.Element.GetSpacing(PropertyNames.PaddingTop);
			self.PaddingRight  = self.Element.GetSpacing(PropertyNames.PaddingRight);
			self.PaddingBottom = self.Element.GetSpacing(PropertyNames.PaddingBottom);
		}
		
		/// <summary>
		/// Yields zero instead of null for every unusable case (unset, `auto`, `initial`,
		/// unparseable), so box-model arithmetic never has to handle missing values.
		/// </summary>
		private static Twip GetSpacing(this Element self, string propertyName)
		{
			var value = self.CssProperties.GetProperty(propertyName)?.Value;
			if (value == null)
				return Twip.Zero;

			// These keyword checks are case-sensitive, because `string.Equals` without a
			// comparison is ordinal.
			if (value.Equals(CssKeywords.Auto) || value.Equals(CssKeywords.Initial))
				return Twip.Zero;
			
			// The relative variant allows `em`, scaled by this element's font size. Percentages
			// are not accepted here, so a `%` margin comes back null and then zero.
			var twip = value.ToTwipRelative(self.CharacterStyle.FontSize);
			return twip ?? Twip.Zero;
		}

		/// <summary>
		/// The order matters. Direction is applied first because the default alignment in
		/// `WithParagraphAlignment` and the indent clamp in `WithFirstLineIndent` both read
		/// `currentStyle.Direction`. Each step returns the incoming style unchanged when the
		/// element adds nothing.
		/// </summary>
		public static ParagraphStyle ApplyStyleSheet(this Element self, ParagraphStyle currentStyle)
		{
			currentStyle = self.WithDirection(currentStyle);
			currentStyle = self.WithParagraphAlignment(currentStyle);
			currentStyle = self.WithFirstLineIndent(currentStyle);
			currentStyle = self.WithLineSpacing(currentStyle);

			return currentStyle;
		}
		
		/// <summary>
		/// Reads `text-indent`, where `em` is relative to this element's font size and `initial`
		/// resolves to zero. A missing or unparseable value leaves the style as it was.
		/// </summary>
		private static ParagraphStyle WithFirstLineIndent(this Element self, ParagraphStyle currentStyle)
		{
			var twip = self.CssProperties.GetProperty(PropertyNames.TextIndent)?.Value?.ToTwipRelative(
				self.CharacterStyle.FontSize, () => Twip.Zero);
			if (twip == null)
				return currentStyle;

			// This comparison uses the unclamped value. A value that only matches after clamping
			// still goes through `DeriveWithIndent`.
			if (twip.Value == currentStyle.FirstLineIndent)
				return currentStyle;

			// A negative (hanging) first-line indent may not reach past the paragraph's start-side
			// indent. Example: LTR with LeftIndent 720 twips and text-indent −1000 twips is
			// clamped to −720. RTL clamps against RightIndent instead.
			twip = currentStyle.Direction == Direction.LeftToRight
				? twip.Value.AtLeast(-currentStyle.LeftIndent)
				: twip.Value.AtLeast(-currentStyle.RightIndent);

			return currentStyle.DeriveWithIndent(twip.Value);
		}

		/// <summary>
		/// When no alignment is found, the start edge of the current direction is used: Left for
		/// LTR, Right for RTL. An element with no `text-align` can therefore still change the
		/// alignment of an inherited style whose direction has flipped.
		/// </summary>
		private static ParagraphStyle WithParagraphAlignment(this Element self, ParagraphStyle currentStyle)
		{
			var alignment = self.GetParagraphAlignment();
			// `??=` only fills the gap. An explicit `text-align` always wins over the
			// direction-based default.
			alignment ??= currentStyle.Direction == Direction.LeftToRight 
				? ParagraphAlignment.Left
				: ParagraphAlignment.Right;

			if (alignment.Value == currentStyle.Alignment)
				return currentStyle;
			
			return currentStyle.DeriveWithAlignment(alignment.Value);
		}

		/// <summary>
		/// The value is a multiple of the font size, for example 1.5. `FromLinesClamped` keeps it
		/// inside the range `LineSpacing` accepts.
		/// </summary>
		private static ParagraphStyle WithLineSpacing(this Element self, ParagraphStyle currentStyle)
		{
			var lineSpacing = self.GetLineHeight();
			if (lineSpacing == null)
				return currentStyle;

			// The comparison runs after clamping, so an out-of-range value that clamps to the
			// current spacing derives nothing.
			var newLineSpacing = LineSpacing.FromLinesClamped(lineSpacing.Value);
			if (newLineSpacing == currentStyle.LineSpacing)
				return currentStyle;
			
			return currentStyle.DeriveWithLineSpacing(newLineSpacing);
		}
		
		/// <summary>
		/// `self.Direction` is the element's resolved direction. The style is only rebuilt when it
		/// differs.
		/// </summary>
		private static ParagraphStyle WithDirection(this Element self, ParagraphStyle currentStyle)
		{
			if (self.Direction == currentStyle.Direction)
				return currentStyle;
			
			return currentStyle.DeriveWithDirection(self.Direction);
		}
		
		/// <summary>
		/// Returns null for a missing value and for any value other than the four keywords, which
		/// `WithParagraphAlignment` then replaces with the direction default.
		/// </summary>
		private static ParagraphAlignment? GetParagraphAlignment(this Element self)
		{
			// Walks up the parent chain. At each level it also considers presentational hints
			// (attribute-derived styling), so an `align` on an ancestor can apply here.
			var value = self.GetInheritablePropertyWithHint(PropertyNames.TextAlign);
			if (String.IsNullOrWhiteSpace(value))
				return null;

			// The keyword comparisons below are case-insensitive, unlike the ones in
			// `GetLineHeight`.
			value = value.Trim();
			
			// Normal returns null...
			
			if (value.Equals(CssKeywords.Left, StringComparison.OrdinalIgnoreCase))
				return ParagraphAlignment.Left;

			if (value.Equals(CssKeywords.Right, StringComparison.OrdinalIgnoreCase))
				return ParagraphAlignment.Right;

			if (value.Equals(CssKeywords.Center, StringComparison.OrdinalIgnoreCase))
				return ParagraphAlignment.Center;

			if (value.Equals(CssKeywords.Justify, StringComparison.OrdinalIgnoreCase))
				return ParagraphAlignment.Justify;

			return null;
		}

		/// <summary>
		/// Converts `line-height` to a ratio of the element's font size. Absolute lengths are
		/// divided by that size. Example: `18pt` on 12pt text gives 1.5, `150%` gives 1.5, and a
		/// bare `1.5` gives 1.5. The value is inherited by walking parents, but units are always
		/// resolved against this element's own font size.
		/// </summary>
		private static double? GetLineHeight(this Element self)
		{
			var value = self.GetInheritableProperty(PropertyNames.LineHeight);
			if (String.IsNullOrWhiteSpace(value))
				return null;

			value = value.Trim();

			// `normal` is treated as 1.2 lines. Both keyword checks are case-sensitive.
			if (value.Equals(CssKeywords.Normal))
				return 1.2d;
			
			if (value.Equals(CssKeywords.Inherit))
				return null;

			// `ParseValue(value, 1)` strips the single `%` character before parsing.
			if (value.EndsWith(UnitNames.Percent, StringComparison.OrdinalIgnoreCase))
			{
				var percent = ParseValue(value, 1);
				if (percent == null)
					return value.InavlidLineHeight();
				return percent.Value / 100;
			}

			if (value.EndsWith(UnitNames.Pt, StringComparison.OrdinalIgnoreCase))
			{
				var points = ParseValue(value, UnitNames.Pt.Length);
				if (points == null)
					return value.InavlidLineHeight();
				// Points and pixels are each divided by the font size in the same unit, so the
				// ratio does not depend on the point-to-pixel conversion.
				return (points.Value / self.CharacterStyle.FontSize.Points);
			}

			if (value.EndsWith(UnitNames.Px, StringComparison.OrdinalIgnoreCase))
			{
				var pixels = ParseValue(value, UnitNames.Px.Length);
				if (pixels == null)
					return value.InavlidLineHeight();
				return (pixels.Value / self.CharacterStyle.FontSize.Pixels);
			}

			if (value.EndsWith(UnitNames.Mm, StringComparison.OrdinalIgnoreCase))
			{
				var mm = ParseValue(value, UnitNames.Mm.Length);
				if (mm == null)
					return value.InavlidLineHeight();
				return Twip.FromMillimeters(mm.Value).ToPoints() / self.CharacterStyle.FontSize.Points;
			}

			if (value.EndsWith(UnitNames.Cm, StringComparison.OrdinalIgnoreCase))
			{
				var cm = ParseValue(value, UnitNames.Cm.Length);
				if (cm == null)
					return value.InavlidLineHeight();
				return Twip.FromMillimeters(cm.Value * 10).ToPoints() / self.CharacterStyle.FontSize.Points;
			}

			if (value.EndsWith(UnitNames.In, StringComparison.OrdinalIgnoreCase))
			{
				var inch = ParseValue(value, UnitNames.In.Length);
				if (inch == null)
					return value.InavlidLineHeight();
				return Twip.FromInches(inch.Value).ToPoints() / self.CharacterStyle.FontSize.Points;
			}

			if (value.EndsWith(UnitNames.Pc, StringComparison.OrdinalIgnoreCase))
			{
				var picas = ParseValue(value, UnitNames.Pc.Length);
				if (picas == null)
					return value.InavlidLineHeight();
				return Twip.FromPoints(picas.Value * 12).ToPoints() / self.CharacterStyle.FontSize.Points;
			}

			// `em` is already a ratio of the font size and is returned as is. A `rem` value
			// reaches this branch too, because it ends in "em". Stripping two characters leaves
			// "2r" for "2rem", which fails to parse and gives null.
			if (value.EndsWith(UnitNames.Em, StringComparison.OrdinalIgnoreCase))
			{
				var em = ParseValue(value, UnitNames.Em.Length);
				if (em == null)
					return value.InavlidLineHeight();
				return em.Value;
			}
			
			// A unitless number is the CSS multiplier form and is used directly. Anything else
			// that is unparseable, such as `ex`, ends as unsupported (null).
			var number = ParseValue(value, 0);
			if (number != null)
				return number.Value;

			return value.UnsupportedLineHeight();
		}

		/// <summary>
		/// Maps `direction` (or an inherited value or hint) to a Direction. `auto` falls through to
		/// content detection. Unknown values and the absence of any value both give null, so
		/// callers keep their existing direction.
		/// </summary>
		public static Direction? GetDirection(this Element self)
		{
			var value = self.GetInheritablePropertyWithHint(PropertyNames.Direction);
			if (String.IsNullOrWhiteSpace(value))
				return null;

			value = value.Trim();
			if (value.Equals(CssKeywords.Ltr, StringComparison.OrdinalIgnoreCase))
				return Direction.LeftToRight;

			if (value.Equals(CssKeywords.Rtl, StringComparison.OrdinalIgnoreCase))
				return Direction.RightToLeft;

			// `auto` can itself still give null, when the element's text is empty or only
			// whitespace.
			if (value.Equals(CssKeywords.Auto, StringComparison.OrdinalIgnoreCase))
				return self.DetectDirection();
			
			return value.UnsupportedDirection();
		}
		
		/// <summary>
		/// Decides from the element's whole text content, including its descendants. Null text,
		/// empty text or whitespace gives null instead of a guess.
		/// </summary>
		public static Direction? DetectDirection(this Element self)
		{
            var text = self.Node?.Element?.TextContent;
            if (String.IsNullOrWhiteSpace(text))
                return null;
            
            // A null result from `DetectRightToLeft` counts as not right-to-left, so inconclusive
            // text resolves to LeftToRight.
            return text.DetectRightToLeft() ?? false ? Direction.RightToLeft : Direction.LeftToRight;            
		}
		
		/// <summary>
		/// Applies character properties in a fixed order. Font size is computed together with text
		/// effects, because a sub/superscript change alters how the size is scaled. Each step may
		/// return the incoming style unchanged.
		/// </summary>
		public static CharacterStyle ApplyStyleSheet(this Element self, CharacterStyle currentStyle, CharacterStyle parentStyle)
		{
			// `parentStyle` is passed along but none of the steps shown reads it. Every step
			// derives from `currentStyle`.
			currentStyle = self.WithFontFamily(currentStyle, parentStyle);
			currentStyle = self.WithFontSizeAndTextEffects(currentStyle, parentStyle);
			currentStyle = self.WithFontStyle(currentStyle, parentStyle);
			currentStyle = self.WithUnderline(currentStyle, parentStyle);
			currentStyle = self.WithColorAndBackground(currentStyle, parentStyle);

			return currentStyle;
		}
		
		private static CharacterStyle WithFontFamily(this Element self, CharacterStyle currentStyle, CharacterStyle parentStyle)
		{
			var fontFamily = self.GetFontFamily();
			if (fontFamily == null)
				return currentStyle;

			if (fontFamily == currentStyle.FontFamily)
				return currentStyle;
			
			return currentStyle.Derive(fontFamily.Value);
		}

		/// <summary>
		/// Sub/superscript text is stored at 1.5× its nominal size and divided back when CSS is
		/// emitted. This method therefore un-scales the inputs, resolves `font-size`, and re-scales
		/// if the result is scripted. Example: 12pt baseline parent, element with `vertical-align:
		/// super` and no font-size: parentFontSize 12 → fontSize 12 → ×1.5 = 18pt stored, emitted
		/// as 12pt.
		/// </summary>
		private static CharacterStyle WithFontSizeAndTextEffects(this Element self,
			CharacterStyle currentStyle, CharacterStyle parentStyle)
		{
			// The document default size is the base for keywords and `rem`. When the default
			// itself is scripted, it is reduced to its nominal size first.
			var htmlFontSize = self.Converter.Parameters.DefaultCharacterStyle.FontSize;
			if (self.Converter.Parameters.DefaultCharacterStyle.Effects.Script != Script.Baseline)
				htmlFontSize = FontSize.FromPointsClamped(htmlFontSize.Points / SubScriptScaleFactor);

			// Reads the inherited size before `WithTextEffects` runs, so the un-scaling follows
			// the incoming script state and not the new one.
			var parentFontSize = currentStyle.FontSize;
			if (currentStyle.Effects.Script != Script.Baseline)
				parentFontSize = FontSize.FromPointsClamped(parentFontSize.Points / SubScriptScaleFactor);

			// Effects must be updated before the re-scaling check below, which reads
			// `currentStyle.Effects.Script` from the updated style.
			currentStyle = WithTextEffects(self, currentStyle, parentStyle);

			// Without a usable `font-size`, the nominal parent size is kept, and then re-scaled if
			// the text is now scripted.
			var fontSize = self.GetFontSize(parentFontSize, htmlFontSize) ?? parentFontSize;
			if (currentStyle.Effects.Script != Script.Baseline)
				fontSize = FontSize.FromPointsClamped(fontSize.Points * SubScriptScaleFactor);

			if (fontSize == currentStyle.FontSize)
				return currentStyle;

			return currentStyle.Derive(fontSize);
		}

		/// <summary>
		/// `GetTextEffects` returns null when neither strike-through nor script changes, so the
		/// style is left as it was.
		/// </summary>
		private static CharacterStyle WithTextEffects(this Element self,
			CharacterStyle currentStyle, CharacterStyle parentStyle)
		{
			var textEffects = self.GetTextEffects(currentStyle.Effects);
			if (textEffects == null)
				return currentStyle;
			
			if (textEffects == currentStyle.Effects)
				return currentStyle;
			
			return currentStyle.Derive(textEffects.Value);
		}

		/// <summary>
		/// Starts from the current bold/italic flags. A property that only touches one axis, such
		/// as `font-weight`, keeps the inherited state of the other.
		/// </summary>
		private static CharacterStyle WithFontStyle(this Element self, CharacterStyle currentStyle, CharacterStyle parentStyle)
		{
			var fontStyle = self.GetFontStyle(currentStyle.FontStyle);
			if (fontStyle == null)
				return currentStyle;
			
			if (fontStyle == currentStyle.FontStyle)
				return currentStyle;
			
			return currentStyle.Derive(fontStyle.Value);
		}
		
		/// <summary>
		/// `GetUnderline` never returns `Underline.None`. A `text-decoration: none` therefore does
		/// not clear an inherited underline: the null result keeps the current value.
		/// </summary>
		private static CharacterStyle WithUnderline(this Element self, CharacterStyle currentStyle, CharacterStyle parentStyle)
		{
			var underline = self.GetUnderline();
			if (underline == null)
				return currentStyle;

			if (underline == currentStyle.Underline)
				return currentStyle;
			
			return currentStyle.Derive(underline.Value);
		}

		/// <summary>
		/// A null from `GetColor` (unset, `inherit`, unknown name or malformed value) keeps the
		/// current color or background. `initial` yields `Color.Default`, which is emitted as
		/// `inherit`.
		/// </summary>
		private static CharacterStyle WithColorAndBackground(this Element self, 
			CharacterStyle currentStyle, CharacterStyle parentStyle)
		{
			var color      = self.GetColor(PropertyNames.Color) ?? currentStyle.Color;
			var background = self.GetColor(PropertyNames.BackgroundColor) ?? currentStyle.Background;

			if (color == currentStyle.Color && background == currentStyle.Background)
				return currentStyle;
			
			return currentStyle.Derive(color, background);
		}

		/// <summary>
		/// Reads the parsed `font-family` list. Only identifier and string values are expected; any
		/// other CSS value type throws NotImplementedException. `testForGenericFonts` is reset by
		/// every non-empty entry, so it reflects only the last one.
		/// </summary>
		private static FontFamily? GetFontFamily(this Element self)
		{
			if (!(self.CssProperties.GetProperty(PropertyNames.FontFamily)?.RawValue is 
				    IEnumerable<ICssValue> fontFamilies))
				return null;
			
			// Starts true so that a list of identifiers only can end in a generic keyword.
			var testForGenericFonts = true;
			var list = new List<string>();
			// Blank entries are skipped and do not change the flag, so they cannot hide a trailing
			// generic keyword.
			foreach (var fontFamily in fontFamilies)
			{
				if (fontFamily is AngleSharp.Css.Values.CssIdentifierValue identifier)
				{
					var value = identifier.Value;
					if (!string.IsNullOrWhiteSpace(value))
					{
						list.Add(value.Trim());
						testForGenericFonts = true;
					}
				}
				else if (fontFamily is AngleSharp.Css.Values.CssStringValue str)
				{
					var value = str.Value;
					if (!string.IsNullOrWhiteSpace(value))
					{
						list.Add(value.Trim());
						// A quoted name is a real family name, so a quoted last entry is never
						// taken as a generic keyword. Quoted "serif" stays a family name.
						testForGenericFonts = false;
					}
				}
				else
					throw new NotImplementedException();
			}
			// The list is built fresh here, so `RemoveAt` inside the overload does not affect any
			// caller-owned data.
			return GetFontFamily(list, testForGenericFonts, self.Converter.Parameters.FontFactory);
		}
		
		/// <summary>
		/// Only the last name is checked as a generic keyword, and only when `testForGenericFonts`
		/// is set. A recognised keyword is removed from `names`, which mutates the caller's list.
		/// Example: ["Arial", "Helvetica", "sans-serif"] → generic SansSerif, primary "Arial",
		/// secondary ["Helvetica"]. Returns null for an empty list.
		/// </summary>
		public static FontFamily? GetFontFamily(this List<string> names, bool testForGenericFonts, IFontFactory fontFactory)
		{
			if (names.Count == 0)
				return null;

			GenericFont? generic = null;
			if (testForGenericFonts)
			{
				// `names[^1]` is safe here because the empty case returned above.
				var name = names[^1];
				if (name.Equals(CssKeywords.Serif, StringComparison.OrdinalIgnoreCase))
					generic = GenericFont.Serif;
				else if (name.Equals(CssKeywords.SansSerif, StringComparison.OrdinalIgnoreCase))
					generic = GenericFont.SansSerif;
				else if (name.Equals(CssKeywords.Monospace, StringComparison.OrdinalIgnoreCase))
					generic = GenericFont.Monospace;

				else if (name.Equals("system-ui", StringComparison.OrdinalIgnoreCase))
					generic = GenericFont.DontCare;

				// Don't know about these so we ignore them...
				else if (name.Equals(CssKeywords.Cursive, StringComparison.OrdinalIgnoreCase))
					generic = GenericFont.DontCare;
				else if (name.Equals(CssKeywords.Fantasy, StringComparison.OrdinalIgnoreCase))
					generic = GenericFont.DontCare;

				if (generic != null)
				{
					// A generic keyword only sets the fallback class and is not passed on as a
					// family name.
					names.RemoveAt(names.Count - 1);
				}
			}
			
			generic ??= GenericFont.DontCare;

			// A null factory is replaced by `FontFactory.Default`, so callers can pass one that
			// was never configured.
			fontFactory ??= FontFactory.Default;

			// The three calls differ only by how many names remain after the generic keyword was
			// removed. A list that held just "serif" ends up here with no names.
			if (names.Count == 0)
				return fontFactory.GetFontFamily(generic.Value);
			if (names.Count == 1)
				return fontFactory.GetFontFamily(names[0], generic.Value);
			return fontFactory.GetFontFamily(names[0], generic.Value, names.Skip(1).ToArray());
		}
		
		/// <summary>
		/// Resolves a CSS font-size to a clamped FontSize, or null when it is unset or unsupported.
		/// Keywords and rem are measured from the document default size; percent, em, ex, smaller
		/// and larger are measured from the parent size.
		/// </summary>
		private static FontSize? GetFontSize(this Element self, FontSize parentSize, FontSize defaultSize)
		{
			// Every keyword comparison below is case-sensitive. The unit suffix checks are not.
			var value = self.CssProperties.GetProperty(PropertyNames.FontSize)?.Value;
			if (string.IsNullOrWhiteSpace(value))
				return null;

			value = value.Trim();
			// Keyword example: with a 12pt default, `large` → ToAbsoluteSize(1) → index 4 → 1.2 →
			// 14.4pt, and `x-small` → index 1 → 0.75 → 9pt.
			if (value.Equals(CssKeywords.Medium))
				return defaultSize.ToAbsoluteSize(0);
			if (value.Equals(CssKeywords.Small))
				return defaultSize.ToAbsoluteSize(-1);
			if (value.Equals(CssKeywords.XSmall))
				return defaultSize.ToAbsoluteSize(-2);
			if (value.Equals(CssKeywords.XxSmall))
				return defaultSize.ToAbsoluteSize(-3);
			if (value.Equals(CssKeywords.Large))
				return defaultSize.ToAbsoluteSize(1);
			if (value.Equals(CssKeywords.XLarge))
				return defaultSize.ToAbsoluteSize(2);
			if (value.Equals(CssKeywords.XxLarge))
				return defaultSize.ToAbsoluteSize(3);
			// `smaller` and `larger` step from the parent by the 1.5 factor: a 12pt parent gives
			// 8pt or 18pt.
			if (value.Equals(CssKeywords.Smaller))
				return FontSize.FromPointsClamped(parentSize.Points / SubScriptScaleFactor);
			if (value.Equals(CssKeywords.Larger))
				return FontSize.FromPointsClamped(parentSize.Points * SubScriptScaleFactor);

			if (value.EndsWith(UnitNames.Percent, StringComparison.OrdinalIgnoreCase))
				return parentSize.ToPercentSize(value);
			// The order of these suffix checks matters. `rem` must be tested before `em`, and
			// `rex` before `ex`, because the longer suffixes also end with the shorter ones. `rem`
			// and `rex` scale the document default; `em` and `ex` scale the parent, with `ex`
			// treated exactly like `em`.
			if (value.EndsWith(UnitNames.Rem, StringComparison.OrdinalIgnoreCase))
				return defaultSize.ToRelativeSize(value, UnitNames.Rem.Length);
			if (value.EndsWith("rex", StringComparison.OrdinalIgnoreCase)) // Support rex, but don't populate it. CSS3 has been abandoned...
				return defaultSize.ToRelativeSize(value, "rex".Length);
			if (value.EndsWith(UnitNames.Em, StringComparison.OrdinalIgnoreCase))
				return parentSize.ToRelativeSize(value, UnitNames.Em.Length);
			if (value.EndsWith(UnitNames.Ex, StringComparison.OrdinalIgnoreCase))
				return parentSize.ToRelativeSize(value, UnitNames.Ex.Length);

			
			// Absolute units go through `ToTwip`, which accepts pt, px, mm, cm, in and pc but no
			// bare numbers. For example, `16px` is converted to points and then clamped.
			var twipValue = value.ToTwip();
			if (twipValue == null)
				return value.UnsupportedFontSize();
			return FontSize.FromPointsClamped(twipValue.Value.ToPoints());
		}

		/// <summary>
		/// `index` is expected to lie in −3..3; the +3 offset maps it onto the seven-entry table. A
		/// value outside that range would throw IndexOutOfRangeException.
		/// </summary>
		private static FontSize ToAbsoluteSize(this FontSize self, int index)
		{
			var factor = AbsoluteScalingFactors[index + 3];
			return FontSize.FromPointsClamped(self.Points * factor);
		}

		/// <summary>
		/// Clamps first, so any integer is accepted. Example: size 0 or −4 is treated as 1 (×0.6),
		/// and size 9 as 7 (×3.0).
		/// </summary>
		public static FontSize ToHtmlFontSize(this FontSize self, int fontSize)
		{
			fontSize = fontSize.Clamp(1, 7);
			var factor = HtmlFontScalingFactors[fontSize - 1];
			return FontSize.FromPointsClamped(self.Points * factor);
		}
		
		/// <summary>
		/// Example: parent 12pt with `150%` → 12 × 150 / 100 = 18pt. An unparseable number gives
		/// null.
		/// </summary>
		private static FontSize? ToPercentSize(this FontSize self, string value)
		{
			var factor = value.ParseValue(1);
			if (factor == null)
				return value.InavlidFontSize();
			return FontSize.FromPointsClamped(self.Points * factor.Value / 100);
		}
		
		/// <summary>
		/// `ignoreSuffix` is the unit length to strip. Example: `1.25em` with 2 stripped → 1.25 ×
		/// parent points.
		/// </summary>
		private static FontSize? ToRelativeSize(this FontSize self, string value, int ignoreSuffix)
		{
			var factor = value.ParseValue(ignoreSuffix);
			if (factor == null)
				return value.InavlidFontSize();
			return FontSize.FromPointsClamped(self.Points * factor.Value);			
		}			

		/// <summary>
		/// Returns null only when both `font-style` and `font-weight` are blank. Otherwise it
		/// returns the modified flags, which may equal `current`.
		/// </summary>
		private static FontStyle? GetFontStyle(this Element self, FontStyle current)
		{
			var fontStyle  = self.CssProperties.GetProperty(PropertyNames.FontStyle)?.Value;
			var fontWeight = self.CssProperties.GetProperty(PropertyNames.FontWeight)?.Value;
			if (string.IsNullOrWhiteSpace(fontStyle) && string.IsNullOrWhiteSpace(fontWeight))
				return null;

			// `oblique` is matched as a prefix, so forms with an angle, such as `oblique 10deg`,
			// also set italic. Unrecognised style values leave the italic flag untouched.
			if (!string.IsNullOrWhiteSpace(fontStyle))
			{
				fontStyle = fontStyle.Trim();
				if (fontStyle.Equals(CssKeywords.Normal, StringComparison.OrdinalIgnoreCase))
					current &= ~FontStyle.Italic;
				else if (fontStyle.Equals(CssKeywords.Italic, StringComparison.OrdinalIgnoreCase))
					current |= FontStyle.Italic;
				else if (fontStyle.StartsWith(CssKeywords.Oblique, StringComparison.OrdinalIgnoreCase))
					current |= FontStyle.Italic;
			}

			// `bolder` and `lighter` switch bold fully on or off and do not step relative to the
			// parent. Numeric weights use 600 as the threshold: `700` sets bold, `500` clears it.
			// A value that does not parse counts as 400 and clears bold.
			if (!string.IsNullOrWhiteSpace(fontWeight))
			{
				fontWeight = fontWeight.Trim();
				if (fontWeight.Equals(CssKeywords.Bold, StringComparison.OrdinalIgnoreCase))
					current |= FontStyle.Bold;
				else if (fontWeight.Equals(CssKeywords.Normal, StringComparison.OrdinalIgnoreCase))
					current &= ~FontStyle.Bold;
				else if (fontWeight.Equals(CssKeywords.Bolder, StringComparison.OrdinalIgnoreCase))
					current |= FontStyle.Bold;
				else if (fontWeight.Equals(CssKeywords.Lighter, StringComparison.OrdinalIgnoreCase))
					current &= ~FontStyle.Bold;
				else
					current = (fontWeight.ParseValue(0) ?? 400d) >= 600d 
						? current | FontStyle.Bold 
						: current & ~FontStyle.Bold;
			}
			
			return current;
		}

		/// <summary>
		/// Checks both `text-decoration-style` and `text-decoration-line` for the word "underline".
		/// A combined value such as "underline line-through" therefore matches by substring.
		/// </summary>
		private static Underline? GetUnderline(this Element self)
		{
			// See: https://developer.mozilla.org/en-US/docs/Web/CSS/text-decoration-line
			// See: https://en.wikipedia.org/wiki/Cascading_Style_Sheets#Combinators

			var styleValue = self.CssProperties.GetProperty(PropertyNames.TextDecorationStyle)?.Value;
			var lineValue  = self.CssProperties.GetProperty(PropertyNames.TextDecorationLine)?.Value;
			// Returns null, not a "no underline" value, when neither property is present, so
			// inheritance is preserved.
			if (string.IsNullOrWhiteSpace(styleValue) && string.IsNullOrWhiteSpace(lineValue))
				return null;
			
			// ignore style (color, thickness), use line...
			
			styleValue = styleValue?.Trim()?.ToLower() ?? string.Empty;
			lineValue  = lineValue?.Trim()?.ToLower() ?? string.Empty;
			// Both strings were lower-cased above, so this ordinal `Contains` is effectively
			// case-insensitive.
			if (styleValue.Contains(CssKeywords.Underline) || lineValue.Contains(CssKeywords.Underline))
				return Underline.Single;
				
			return null;
		}
		
		private static Color? GetColor(this Element self, string propertyName)
		{
			return self.CssProperties.GetProperty(propertyName)?.Value.ParseColor();
		}

		/// <summary>
		/// Each part falls back to the current value when the element says nothing about it. The
		/// result is null when the combined values equal `current`, which signals "no change" to
		/// `WithTextEffects`.
		/// </summary>
		private static TextEffects? GetTextEffects(this Element self, TextEffects current)
		{
			// CSS: text-decoration-line, text-decoration-style, text-decoration-color
			
			// For the sake of this discussion, we don't care about thickness
			// We only look for "line-through" or "double" for strike through
			//
			// Alternatively we may find "line-through-underline" for line through and underline in a single value :-)

			var strikeTrough = self.GetStrikeTrough() ?? current.StrikeTrough;
			var script = self.GetScript() ?? current.Script;

			// Both components must match to return null. A change in either builds a new
			// TextEffects that carries the other part unchanged.
			if (script == current.Script && strikeTrough == current.StrikeTrough)
				return null;
			
			return new TextEffects(strikeTrough, script);
		}

		/// <summary>
		/// Mirrors `GetUnderline` but looks for "line-through". It can only switch strike-through
		/// on; it never returns `StrikeTrough.None`.
		/// </summary>
		private static StrikeTrough? GetStrikeTrough(this Element self)
		{
			// See: https://developer.mozilla.org/en-US/docs/Web/CSS/text-decoration-line
			// See: https://en.wikipedia.org/wiki/Cascading_Style_Sheets#Combinators

			var styleValue = self.CssProperties.GetProperty(PropertyNames.TextDecorationStyle)?.Value;
			var lineValue  = self.CssProperties.GetProperty(PropertyNames.TextDecorationLine)?.Value;
			if (string.IsNullOrWhiteSpace(styleValue) && string.IsNullOrWhiteSpace(lineValue))
				return null;
			
			// ignore style (color, thickness), use line...
			
			styleValue = styleValue?.Trim()?.ToLower() ?? string.Empty;
			lineValue  = lineValue?.Trim()?.ToLower() ?? string.Empty;
			// Any occurrence counts, so "underline line-through" sets both strike-through here and
			// the underline in `GetUnderline`.
			if (styleValue.Contains(CssKeywords.LineThrough) || lineValue.Contains(CssKeywords.LineThrough))
				return StrikeTrough.Single;
				
			return null;
		}
		
		/// <summary>
		/// Maps `vertical-align` to sub/superscript for inline elements only. Block elements and
		/// table cells read the same property as cell alignment in `GetVerticalAlignment`.
		/// </summary>
		private static Script? GetScript(this Element self)
		{
			// Returning null here keeps the inherited script state for every non-inline element.
			if (!(self is InlineElement))
				return null;
			
			// See: https://developer.mozilla.org/en-US/docs/Web/CSS/vertical-align
			// See: https://en.wikipedia.org/wiki/Cascading_Style_Sheets#Combinators  for Specificity

			var value = self.CssProperties.GetProperty(PropertyNames.VerticalAlign)?.Value;
			if (string.IsNullOrWhiteSpace(value))
				return null;

			value = value.Trim();
			if (value.Equals(CssKeywords.Super, StringComparison.OrdinalIgnoreCase))
				return Script.Superscript;
			if (value.Equals(CssKeywords.Sub, StringComparison.OrdinalIgnoreCase))
				return Script.Subscript;
			if (value.Equals(CssKeywords.Baseline, StringComparison.OrdinalIgnoreCase))
				return Script.Baseline;
			if (value.Equals(CssKeywords.Middle, StringComparison.OrdinalIgnoreCase))
				return Script.Baseline;
			if (value.Equals(CssKeywords.Top, StringComparison.OrdinalIgnoreCase))
				return Script.Superscript;
			if (value.Equals(CssKeywords.TextTop, StringComparison.OrdinalIgnoreCase))
				return Script.Superscript;
			if (value.Equals(CssKeywords.Bottom, StringComparison.OrdinalIgnoreCase))
				return Script.Subscript;
			if (value.Equals(CssKeywords.TextBottom, StringComparison.OrdinalIgnoreCase))
				return Script.Subscript;

			// Missing: <percentage>, deprecated <absolute-vertical-position>, deprecated <length>
			
			return null;
		}

		/// <summary>
		/// Only the first column takes a left border and only the first row a top border. Interior
		/// cells leave those sides at None and rely on the neighbouring cell's right and bottom
		/// borders, so each shared edge comes from one cell. Missing cell borders fall back to the
		/// table's border on outer edges only.
		/// </summary>
		public static TableCellStyle GetTableCellStyle(this TableCellBase self)
		{
			// If it doesn't have borders we keep it...
			var leftBorder = Border.None;
			// For the first column the chain is: cell border, then table border, then None. A cell
			// value of `Border.None` is not null and stops the chain.
			if (self.IsFirstColumn)
			{
				leftBorder = GetBorder(self, PropertyNames.BorderLeftWidth, PropertyNames.BorderLeftStyle, PropertyNames.BorderLeftColor) ??
				           self.Table?.BorderLeft ??
				           Border.None;
			}

			// Right and bottom borders apply to every cell. The table's border is used only when
			// the cell sets none and sits on the last column or row.
			var rightBorder = GetBorder(self, PropertyNames.BorderRightWidth, PropertyNames.BorderRightStyle, PropertyNames.BorderRightColor);
			if (rightBorder == null)
			{
				rightBorder = self.IsLastColumn ?
					self.Table?.BorderRight :
					null;
				rightBorder ??= Border.None;
			}
			
			var topBorder = Border.None;
			if (self.IsFirstRow)
			{
				topBorder = GetBorder(self, PropertyNames.BorderTopWidth, PropertyNames.BorderTopStyle, PropertyNames.BorderTopColor) ??
				            self.Table?.BorderTop ??
				            Border.None;
			}

			var bottomBorder = GetBorder(self, PropertyNames.BorderBottomWidth, PropertyNames.BorderBottomStyle, PropertyNames.BorderBottomColor);
			if (bottomBorder == null)
			{
				bottomBorder = self.IsLastRow ?
					self.Table?.BorderBottom :
					null;
				bottomBorder ??= Border.None;
			}

			// Cells default to top alignment when `vertical-align` is absent or not top, middle or
			// bottom.
			var verticalAlignment = self.GetVerticalAlignment() ?? VerticalAlignment.Top;

			var colorValue  = self.CssProperties.GetProperty(PropertyNames.BackgroundColor)?.Value;
			var background = colorValue?.ParseColor() ?? Color.Default;
			return new TableCellStyle(verticalAlignment, leftBorder, topBorder, rightBorder, bottomBorder, background);
		}

		/// <summary>
		/// Returns null when width or style is missing, so callers can fall back to a table border.
		/// `Border.None` is returned for a zero width or an unrecognised style. Side-specific
		/// properties win over the `border-width`, `border-color` and `border-style` shorthands.
		/// </summary>
		private static Border? GetBorder(this Element self, string widthProperty, string styleProperty, string colorProperty)
		{
			// Could implement how this works...
			// See:  https://developer.mozilla.org/en-US/docs/Web/CSS/border

			var widthValue = self.CssProperties.GetProperty(widthProperty)?.Value ??
			                 self.CssProperties.GetProperty(PropertyNames.BorderWidth)?.Value;
			// Width is checked before style, so a style without any width still gives null.
			if (widthValue == null)
				return null;
			
			// `initial` is treated as 1px. Other width keywords such as `thin` do not parse and
			// give null.
			var width = widthValue.Equals(CssKeywords.Initial) 
				? (Twip?)Twip.FromPixels(1.0d)
				: widthValue.ToTwip();
			if (width == null)
				return null;
			
			// An explicit zero width means "no border", which stops any fallback to the table's
			// border.
			if (width.Value.IsZero)
				return Border.None;

			var colorValue  = self.CssProperties.GetProperty(colorProperty)?.Value ?? 
			                 self.CssProperties.GetProperty(PropertyNames.BorderColor)?.Value;
			var color = colorValue?.ParseColor() ?? Color.Default;
			
			var styleValue = self.CssProperties.GetProperty(styleProperty)?.Value ??
			                self.CssProperties.GetProperty(PropertyNames.BorderStyle)?.Value;
			// A width without a style gives null and not None. This matches CSS, where the default
			// style draws no border, while still leaving room for a table fallback.
			if (string.IsNullOrEmpty(styleValue))
				return null;

			styleValue = styleValue.Trim();
			// All six drawn styles become `BorderStyle.Simple` with the parsed width and color;
			// any other style gives None.
			if (styleValue.Equals(CssKeywords.Solid, StringComparison.OrdinalIgnoreCase))
				return new Border(width.Value, BorderStyle.Simple, color);
			if (styleValue.Equals(CssKeywords.Double, StringComparison.OrdinalIgnoreCase))
				return new Border(width.Value, BorderStyle.Simple, color);
			if (styleValue.Equals(CssKeywords.Groove, StringComparison.OrdinalIgnoreCase))
				return new Border(width.Value, BorderStyle.Simple, color);
			if (styleValue.Equals(CssKeywords.Ridge, StringComparison.OrdinalIgnoreCase))
				return new Border(width.Value, BorderStyle.Simple, color);
			if (styleValue.Equals(CssKeywords.Inset, StringComparison.OrdinalIgnoreCase))
				return new Border(width.Value, BorderStyle.Simple, color);
			if (styleValue.Equals(CssKeywords.Outset, StringComparison.OrdinalIgnoreCase))
				return new Border(width.Value, BorderStyle.Simple, color);

			return Border.None;
		}
		
		/// <summary>
		/// Only the three cell keywords are recognised. Anything else gives null, and
		/// `GetTableCellStyle` turns null into Top.
		/// </summary>
		private static VerticalAlignment? GetVerticalAlignment(this Element self)
		{
			// See: https://developer.mozilla.org/en-US/docs/Web/CSS/vertical-align
			// See: https://en.wikipedia.org/wiki/Cascading_Style_Sheets#Combinators  for Specificity

			var value = self.CssProperties.GetProperty(PropertyNames.VerticalAlign)?.Value;
			if (string.IsNullOrWhiteSpace(value))
				return null;

			value = value.Trim();
			if (value.Equals(CssKeywords.Top, StringComparison.OrdinalIgnoreCase))
				return VerticalAlignment.Top;
			if (value.Equals(CssKeywords.Middle, StringComparison.OrdinalIgnoreCase))
				return VerticalAlignment.Middle;
			if (value.Equals(CssKeywords.Bottom, StringComparison.OrdinalIgnoreCase))
				return VerticalAlignment.Bottom;
			
			// Missing: <top borders>, <bottom borders>, <text-top borders>, <text-bottom>
			// Missing: <percentage>, deprecated <absolute-vertical-position>, deprecated <length>

			return null;
		}
		
		/// <summary>
		/// Stores the table's own four borders. Any of them may be null, which `GetTableCellStyle`
		/// treats as "no table border" on that edge.
		/// </summary>
		public static void SetBorders(this Table self)
		{
			self.BorderLeft   = GetBorder(self, PropertyNames.BorderLeftWidth, PropertyNames.BorderLeftStyle, PropertyNames.BorderLeftColor);
			self.BorderRight  = GetBorder(self, PropertyNames.BorderRightWidth, PropertyNames.BorderRightStyle, PropertyNames.BorderRightColor);
			self.BorderTop    = GetBorder(self, PropertyNames.BorderTopWidth, PropertyNames.BorderTopStyle, PropertyNames.BorderTopColor);
			self.BorderBottom = GetBorder(self, PropertyNames.BorderBottomWidth, PropertyNames.BorderBottomStyle, PropertyNames.BorderBottomColor);
		}
		
		/// <summary>
		/// Delegates the column layout to TableColumnWidthCalculator; `availableWidth` is its base
		/// for proportional widths.
		/// </summary>
		public static Twip[] GetTableColumnWidths(this IHtmlTableElement table, Twip availableWidth)
		{
			var calculator = new TableColumnWidthCalculator(table, availableWidth);
			return calculator.CalculateColumnWidths();
		}

		/// <summary>
		/// The counter starts from the list element's `Start` value. The marker style comes from
		/// `list-style-type`; only when that is blank does it come from the HTML `type` attribute.
		/// An unrecognised value leaves `ListItemStyle` as it was.
		/// </summary>
		public static void SetOrderedListProperties(this OrderedList self)
		{
			// See: https://www.quackit.com/css/properties/css_list-style-type.cfm
			
			var element = (IHtmlOrderedListElement) self.Node.Element;
			// Set before the style lookup, so the counter is initialised even when no style is
			// recognised.
			self.CurrentListItemValue = element.Start;
			
			// `lower-latin` and `upper-latin` are treated as aliases of the alpha styles.
			var value = self.CssProperties.GetProperty(PropertyNames.ListStyleType)?.Value;
			if (!string.IsNullOrWhiteSpace(value))
			{
				value = value.Trim();
				if (value.Equals(CssKeywords.Decimal, StringComparison.OrdinalIgnoreCase))
					self.ListItemStyle = OrderedListStyle.Decimal;
				else if (value.Equals(CssKeywords.LowerAlpha, StringComparison.OrdinalIgnoreCase))
					self.ListItemStyle = OrderedListStyle.LowerAlpha;
				else if (value.Equals(CssKeywords.LowerLatin, StringComparison.OrdinalIgnoreCase))
					self.ListItemStyle = OrderedListStyle.LowerAlpha;
				else if (value.Equals(CssKeywords.UpperAlpha, StringComparison.OrdinalIgnoreCase))
					self.ListItemStyle = OrderedListStyle.UpperAlpha;
				else if (value.Equals(CssKeywords.UpperLatin, StringComparison.OrdinalIgnoreCase))
					self.ListItemStyle = OrderedListStyle.UpperAlpha;
				else if (value.Equals(CssKeywords.LowerRoman, StringComparison.OrdinalIgnoreCase))
					self.ListItemStyle = OrderedListStyle.LowerRoman;
				else if (value.Equals(CssKeywords.UpperRoman, StringComparison.OrdinalIgnoreCase))
					self.ListItemStyle = OrderedListStyle.UpperRoman;
				else if (value.Equals(CssKeywords.DecimalLeadingZero, StringComparison.OrdinalIgnoreCase))
					self.ListItemStyle = OrderedListStyle.NumberWithLeadingZero;
			}
			else
			{
				// The attribute is only a fallback. A non-blank CSS value, even an unrecognised
				// one, skips this branch entirely.
				value = self.Node.Element.GetAttribute(AngleSharp.Dom.AttributeNames.Type);
				if (!string.IsNullOrWhiteSpace(value))
				{
					value = value.Trim();
					// Compared case-sensitively, because `a`/`A` and `i`/`I` select different
					// styles.
					if (value == "1")
						self.ListItemStyle = OrderedListStyle.Decimal;
					else if (value == "a")
						self.ListItemStyle = OrderedListStyle.LowerAlpha;
					else if (value == "A")
						self.ListItemStyle = OrderedListStyle.UpperAlpha;
					else if (value == "i")
						self.ListItemStyle = OrderedListStyle.LowerRoman;
					else if (value == "I")
						self.ListItemStyle = OrderedListStyle.UpperRoman;
				}				
			}
		}
		
		/// <summary>
		/// Sets the bullet glyph plus a tab for the three standard keywords. Other or missing
		/// values keep the existing `ListItemText`.
		/// </summary>
		public static void SetUnorderedListProperties(this UnorderedList self)
		{
			// See: https://www.quackit.com/css/properties/css_list-style-type.cfm
			// See: https://www.compart.com/en/unicode/block/U+2700

			var element = (IHtmlUnorderedListElement) self.Node.Element;
			
			var value = self.CssProperties.GetProperty(PropertyNames.ListStyleType)?.Value;
			if (!string.IsNullOrWhiteSpace(value))
			{
				value = value.Trim();
				// The tab after each glyph separates the marker from the item text. `GetListStyle`
				// trims it off again when mapping glyphs back to CSS.
				if (value.Equals(CssKeywords.Disc, StringComparison.OrdinalIgnoreCase))
					self.ListItemText = "•\t";
				else if (value.Equals(CssKeywords.Square, StringComparison.OrdinalIgnoreCase))
					self.ListItemText = "▪\t";
				else if (value.Equals(CssKeywords.Circle, StringComparison.OrdinalIgnoreCase))
					self.ListItemText = "◦\t";
			}
		}

		/// <summary>
		/// Draws the rule as a cell whose only border is the top one. Its thickness is the sum of
		/// the element's top and bottom border widths, with a minimum of 1px. Example: 1px top +
		/// 1px bottom gives a 2px line; no borders give 1px.
		/// </summary>
		public static TableCellStyle GetTableCellStyle(this HorizontalLine self)
		{
			var topBorder    = GetBorder(self, PropertyNames.BorderTopWidth, PropertyNames.BorderTopStyle, PropertyNames.BorderTopColor);
			var bottomBorder = GetBorder(self, PropertyNames.BorderBottomWidth, PropertyNames.BorderBottomStyle, PropertyNames.BorderBottomColor);
			
			// Rather ugly, but we want to create a horizontal line using browser borders...

			var height     = (topBorder?.Width ?? Twip.Zero) + (bottomBorder?.Width ?? Twip.Zero);
			// The minimum keeps a rule without any border still visible.
			var twip = height.AtLeast(Twip.FromPixels(1.0d));
			// The top border's color wins over the bottom's. If neither border exists, the default
			// color is used, which is emitted as `inherit`.
			var color = topBorder?.Color ?? bottomBorder?.Color ?? Color.Default;
			var border = new Border(twip, color);
			return new TableCellStyle(VerticalAlignment.Top, Border.None, border, Border.None, Border.None);
		}

		// Support for Conversions

		private static double? ParseValue(this string value, int skipAtEnd)
		{
			// `skipAtEnd` is the length of the unit suffix. A string no longer than the suffix has
			// no digits and gives null. Parsing is invariant-culture with `NumberStyles.Float`, so
			// `12.5pt` → 12.5, while `12,5pt` fails.
			if (value.Length <= skipAtEnd)
				return null;
			return double.TryParse(value.Substring(0, value.Length - skipAtEnd).Trim(),
				NumberStyles.Float,
				CultureInfo.InvariantCulture,
				out var result) ? result : null;
		}
		
		/// <summary>
		/// Absolute units only: no `em`, no percent and no bare numbers.
		/// </summary>
		private static Twip? ToTwip(this string value, Func<Twip?>? initialValue = null)
		{
			return value.ToTwipWorker(false, FontSize.Default, false, false, Twip.Zero, initialValue);
		}

		/// <summary>
		/// For table column widths, percentages are taken of `total` and a bare number counts as
		/// pixels, so `120` → 120px.
		/// </summary>
		public static Twip? ToTwipTableColWidth(this string value, Twip total, Func<Twip?>? initialValue = null)
		{
			return value.ToTwipWorker(false, FontSize.Default, true, true, total, initialValue);
		}

		/// <summary>
		/// Adds `em`, measured against the given font size. Used for margins, padding and
		/// text-indent.
		/// </summary>
		private static Twip? ToTwipRelative(this string value, FontSize fontSize, Func<Twip?>? initialValue = null)
		{
			return value.ToTwipWorker(true, fontSize, false, false, Twip.Zero, initialValue);
		}
		
		/// <summary>
		/// Percentages are taken of `total`, but bare numbers are not accepted.
		/// </summary>
		public static Twip? ToTwipPercent(this string value, Twip total, Func<Twip?>? initialValue = null)
		{
			return value.ToTwipWorker(false, FontSize.Default, true, false, total, initialValue);
		}

		/// <summary>
		/// The flags decide which forms are accepted beyond the absolute units: `em`
		/// (allowRelative), `%` (allowPercent) and unitless numbers as pixels
		/// (assumeAbsolueIsPixels). `initialValue` supplies the result for the keyword `initial`.
		/// Without it, `initial` falls through and ends as unsupported.
		/// </summary>
		private static Twip? ToTwipWorker(this string value, bool allowRelative, FontSize fontSize,
			bool allowPercent, bool assumeAbsolueIsPixels, Twip total, Func<Twip?>? initialValue = null)
		{
			if (string.IsNullOrWhiteSpace(value))
				return null;

			value = value.Trim();
			if (value.Length == 0)
				return null;

			// A lone "0" is the only unitless value accepted in every mode. `0.0` without a unit
			// is rejected unless bare pixels are allowed.
			if (value.Length == 1 && value[0] == '0')
				return Twip.Zero;

			// Absolute units are converted directly. Example: `1in` → Twip.FromInches(1); `2pc` →
			// 24 points; `1cm` → 10 millimetres.
			if (value.EndsWith(UnitNames.Pt, StringComparison.OrdinalIgnoreCase))
			{
				var points = value.ParseValue(UnitNames.Pt.Length);
				if (points == null)
					return value.InavlidLength();
				return Twip.FromPoints(points.Value);
			}

			if (value.EndsWith(UnitNames.Px, StringComparison.OrdinalIgnoreCase))
			{
				var pixels = value.ParseValue(UnitNames.Px.Length);
				if (pixels == null)
					return value.InavlidLength();
				return Twip.FromPixels(pixels.Value);
			}

			if (value.EndsWith(UnitNames.Mm, StringComparison.OrdinalIgnoreCase))
			{
				var mm = value.ParseValue(UnitNames.Mm.Length);
				if (mm == null)
					return value.InavlidLength();
				return Twip.FromMillimeters(mm.Value);
			}

			if (value.EndsWith(UnitNames.Cm, StringComparison.OrdinalIgnoreCase))
			{
				var cm = value.ParseValue(UnitNames.Cm.Length);
				if (cm == null)
					return value.InavlidLength();
				return Twip.FromMillimeters(cm.Value * 10);
			}

			if (value.EndsWith(UnitNames.In, StringComparison.OrdinalIgnoreCase))
			{
				var inch = value.ParseValue(UnitNames.In.Length);
				if (inch == null)
					return value.InavlidLength();
				return Twip.FromInches(inch.Value);
			}

			if (value.EndsWith(UnitNames.Pc, StringComparison.OrdinalIgnoreCase))
			{
				var picas = value.ParseValue(UnitNames.Pc.Length);
				if (picas == null)
					return value.InavlidLength();
				return Twip.FromPoints(picas.Value * 12);
			}

			// This is checked after the absolute units, which cannot match the word `initial`
			// anyway. The comparison here is case-insensitive.
			if (value.Equals(CssKeywords.Initial, StringComparison.OrdinalIgnoreCase) && initialValue != null)
				return initialValue();
			
			// `em` is converted through pixels of the supplied font size. Example: 16px text with
			// `1.5em` → 24px.
			if (allowRelative && value.EndsWith(UnitNames.Em, StringComparison.OrdinalIgnoreCase))
			{
				var em = value.ParseValue(UnitNames.Em.Length);
				if (em == null)
					return value.InavlidLength();
				return Twip.FromPixels(fontSize.Pixels * em.Value);
			}
			
			// Example: total 1000px with `25%` → 250px, returned as twips.
			if (allowPercent && value.EndsWith(UnitNames.Percent, StringComparison.OrdinalIgnoreCase))
			{
				var percent = value.ParseValue(UnitNames.Percent.Length);
				if (percent == null)
					return value.InavlidLength();
				return Twip.FromPixels(total.ToPixels() * percent.Value / 100);
			}

			// Only reached when nothing above matched. A bare number that fails to parse falls
			// through to unsupported.
			if (assumeAbsolueIsPixels)
			{
				var number = value.ParseValue(0);
				if (number != null)
					return Twip.FromPixels(number.Value);
			}

			// Every rejection returns null, so callers cannot tell bad syntax from an unknown
			// unit.
			return value.UnsupportedLength();
		}

		/// <summary>
		/// Accepts `#rgb`/`#rrggbb`, `rgb(r,g,b)`, `rgba(r,g,b,a)` and names from the map.
		/// `inherit` returns null, meaning "keep current"; `initial` returns `Color.Default`. Null
		/// and empty strings also return null.
		/// </summary>
		public static Color? ParseColor(this string value)
		{
			if (value == null)
				return null;
			value = value.Trim();
			if (value.Length == 0)
				return null;
			
			// See: https://www.w3schools.com/cssref/css_colors.asp

			if (value.Equals(CssKeywords.Inherit))
				return null;
			// Both keyword checks are case-sensitive. `INITIAL` falls through to the named-color
			// lookup, finds nothing and returns null.
			if (value.Equals(CssKeywords.Initial))
				return Color.Default;

			// Only lengths 4 and 7 are handed to `Color.FromHex`. Other `#` strings skip the try
			// block and end as null after the named-color lookup fails.
			if (value.StartsWith("#"))
			{
				try
				{
					// Parse errors surface from `FromHex` as exceptions and are turned into null
					// here.
					if (value.Length == 7 || value.Length == 4)
						return Color.FromHex(value);
				}
				catch (FormatException)
				{
					return value.InavlidColor();
				}
				catch (OverflowException)
				{
					return value.InavlidColor();
				}
			}

			var max = -1;
			// `rgba` must be tested before `rgb`, because "rgba(" also starts with "rgb". `max`
			// records how many components the function must have.
			if (value.StartsWith(FunctionNames.Rgba, StringComparison.OrdinalIgnoreCase))
			{
				value = value.Substring(4);
				max   = 4;
			}
			else if (value.StartsWith(FunctionNames.Rgb, StringComparison.OrdinalIgnoreCase))
			{
				value = value.Substring(3);
				max   = 3;
			}
			else
			{
				// Named colors...
				if (NamedColorMap.TryGetValue(value, out var color))
					return color;

				// May also be several more named colors...
				
				return value.InavlidColor();
			}

			// Parentheses and commas become spaces, and empty pieces are dropped, so both
			// `rgb(1,2,3)` and `rgb( 1 2 3 )` split into three parts.
			value = value.Replace('(', ' ').Replace(')', ' ').Replace(',', ' ').Trim();
			var values = value.Split(' ').Where(e => e.Length > 0).ToArray();
			
			// A component count that does not match the function name fails, for example
			// `rgb(1,2,3,0.5)`.
			if (values.Length != max)
				return value.InavlidColor();

			// Components must be integers 0..255. Percentages or values above 255 fail
			// `byte.TryParse` and give null.
			if (!byte.TryParse(values[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out var red))
				return value.InavlidColor();
			
			if (!byte.TryParse(values[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out var green))
				return value.InavlidColor();
			
			if (!byte.TryParse(values[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out var blue))
				return value.InavlidColor();

			var alpha = (byte) 255;
			if (max > 3)
			{
				if (!double.TryParse(values[3], NumberStyles.Float, CultureInfo.InvariantCulture, out var v))
					return value.InavlidColor();

				// Alpha is a 0..1 fraction scaled to 0..255 and clamped on both sides. Example:
				// 0.5 → 127.5, rounded and clamped to a byte; 2.0 → 255; −1 → 0. Without an alpha
				// component, colors are fully opaque.
				alpha = (byte)(int) (v * 255).Clamp(0, 255).Round().Clamp(0, 255);
			}
			
			return Color.FromArgb(alpha, red, green, blue);
		}

	    /// <summary>
	    /// The comparer is OrdinalIgnoreCase, so `Red` and `RED` resolve like `red`. Aliases such
	    /// as `aqua`/`cyan` and `fuchsia`/`magenta` map to equal values.
	    /// </summary>
	    private static IReadOnlyDictionary<string, Color> CreateColorMap()
        {
            // Each key must be unique. The collection initializer calls `Add`, so a duplicate key
            // would throw in the static constructor.
            return new Dictionary<string, Color>(StringComparer.OrdinalIgnoreCase)
            {
                { "aqua", Color.FromRgb(0, 255, 255) },
                { "black", Color.FromRgb(0, 0, 0) },
                { "blue", Color.FromRgb(0, 0, 255) },
                { "fuchsia", Color.FromRgb(255, 0, 255) },
                { "green", Color.FromRgb(0, 128, 0) },
                { "gray", Color.FromRgb(128, 128, 128) },
                { "lime", Color.FromRgb(0, 255, 0) },
                { "maroon", Color.FromRgb(128, 0, 0) },
                { "navy", Color.FromRgb(0, 0, 128) },
                { "olive", Color.FromRgb(128, 128, 0) },
                { "purple", Color.FromRgb(128, 0, 128) },
                { "red", Color.FromRgb(255, 0, 0) },
                { "silver", Color.FromRgb(192, 192, 192) },
                { "teal", Color.FromRgb(0, 128, 128) },
                { "white", Color.FromRgb(255, 255, 255) },
                { "yellow", Color.FromRgb(255, 255, 0) },
                { "aliceblue", Color.FromRgb(240, 248, 255) },
                { "antiquewhite", Color.FromRgb(250, 235, 215) },
                { "aquamarine", Color.FromRgb(127, 255, 212) },
                { "azure", Color.FromRgb(240, 255, 255) },
                { "beige", Color.FromRgb(245, 245, 220) },
                { "bisque", Color.FromRgb(255, 228, 196) },
                { "blanchedalmond", Color.FromRgb(255, 235, 205) },
                { "blueviolet", Color.FromRgb(138, 43, 226) },
                { "brown", Color.FromRgb(165, 42, 42) },
                { "burlywood", Color.FromRgb(222, 184, 135) },
                { "cadetblue", Color.FromRgb(95, 158, 160) },
                { "chartreuse", Color.FromRgb(127, 255, 0) },
                { "chocolate", Color.FromRgb(210, 105, 30) },
                { "coral", Color.FromRgb(255, 127, 80) },
                { "cornflowerblue", Color.FromRgb(100, 149, 237) },
                { "cornsilk", Color.FromRgb(255, 248, 220) },
                { "crimson", Color.FromRgb(220, 20, 60) },
                { "cyan", Color.FromRgb(0, 255, 255) },
                { "darkblue", Color.FromRgb(0, 0, 139) },
                { "darkcyan", Color.FromRgb(0, 139, 139) },
                { "darkgoldenrod", Color.FromRgb(184, 134, 11) },
                { "darkgray", Color.FromRgb(169, 169, 169) },
                { "darkgreen", Color.FromRgb(0, 100, 0) },
                { "darkkhaki", Color.FromRgb(189, 183, 107) },
                { "darkmagenta", Color.FromRgb(139, 0, 139) },
                { "darkolivegreen", Color.FromRgb(85, 107, 47) },
                { "darkorange", Color.FromRgb(255, 140, 0) },
                { "darkorchid", Color.FromRgb(153, 50, 204) },
                { "darkred", Color.FromRgb(139, 0, 0) },
                { "darksalmon", Color.FromRgb(233, 150, 122) },
                { "darkseagreen", Color.FromRgb(143, 188, 143) },
                { "darkslateblue", Color.FromRgb(72, 61, 139) },
                { "darkslategray", Color.FromRgb(47, 79, 79) },
                { "darkturquoise", Color.FromRgb(0, 206, 209) },
                { "darkviolet", Color.FromRgb(148, 0, 211) },
                { "deeppink", Color.FromRgb(255, 20, 147) },
                { "deepskyblue", Color.FromRgb(0, 191, 255) },
                { "dimgray", Color.FromRgb(105, 105, 105) },
                { "dodgerblue", Color.FromRgb(30, 144, 255) },
                { "firebrick", Color.FromRgb(178, 34, 34) },
                { "floralwhite", Color.FromRgb(255, 250, 240) },
                { "forestgreen", Color.FromRgb(34, 139, 34) },
                { "gainsboro", Color.FromRgb(220, 220, 220) },
                { "ghostwhite", Color.FromRgb(248, 248, 255) },
                { "gold", Color.FromRgb(255, 215, 0) },
                { "goldenrod", Color.FromRgb(218, 165, 32) },
                { "greenyellow", Color.FromRgb(173, 255, 47) },
                { "honeydew", Color.FromRgb(240, 255, 240) },
                { "hotpink", Color.FromRgb(255, 105, 180) },
                { "indianred", Color.FromRgb(205, 92, 92) },
                { "indigo", Color.FromRgb(75, 0, 130) },
                { "ivory", Color.FromRgb(255, 255, 240) },
                { "khaki", Color.FromRgb(240, 230, 140) },
                { "lavender", Color.FromRgb(230, 230, 250) },
                { "lavenderblush", Color.FromRgb(255, 240, 245) },
                { "lawngreen", Color.FromRgb(124, 252, 0) },
                { "lemonchiffon", Color.FromRgb(255, 250, 205) },
                { "lightblue", Color.FromRgb(173, 216, 230) },
                { "lightcoral", Color.FromRgb(240, 128, 128) },
                { "lightcyan", Color.FromRgb(224, 255, 255) },
                { "lightgoldenrodyellow", Color.FromRgb(250, 250, 210) },
                { "lightgreen", Color.FromRgb(144, 238, 144) },
                { "lightgrey", Color.FromRgb(211, 211, 211) },
                { "lightpink", Color.FromRgb(255, 182, 193) },
                { "lightsalmon", Color.FromRgb(255, 160, 122) },
                { "lightseagreen", Color.FromRgb(32, 178, 170) },
                { "lightskyblue", Color.FromRgb(135, 206, 250) },
                { "lightslategray", Color.FromRgb(119, 136, 153) },
                { "lightsteelblue", Color.FromRgb(176, 196, 222) },
                { "lightyellow", Color.FromRgb(255, 255, 224) },
                { "limegreen", Color.FromRgb(50, 205, 50) },
                { "linen", Color.FromRgb(250, 240, 230) },
                { "magenta", Color.FromRgb(255, 0, 255) },
                { "mediumblue", Color.FromRgb(0, 0, 205) },
                { "mediumorchid", Color.FromRgb(186, 85, 211) },
                { "mediumpurple", Color.FromRgb(147, 112, 219) },
                { "midnightblue", Color.FromRgb(25, 25, 112) },
                { "mistyrose", Color.FromRgb(255, 228, 225) },
                { "moccasin", Color.FromRgb(255, 228, 181) },
                { "oldlace", Color.FromRgb(253, 245, 230) },
                { "orange", Color.FromRgb(255, 165, 0) },
                { "orchid", Color.FromRgb(218, 112, 214) },
                { "peachpuff", Color.FromRgb(255, 218, 185) },
                { "peru", Color.FromRgb(205, 133, 63) },
                { "pink", Color.FromRgb(255, 192, 203) },
                { "plum", Color.FromRgb(221, 160, 221) },
                { "rosybrown", Color.FromRgb(188, 143, 143) },
                { "royalblue", Color.FromRgb(65, 105, 225) },
                { "salmon", Color.FromRgb(250, 128, 114) },
                { "sandybrown", Color.FromRgb(244, 164, 96) },
                { "seagreen", Color.FromRgb(46, 139, 87) },
                { "sienna", Color.FromRgb(160, 82, 45) },
                { "skyblue", Color.FromRgb(135, 206, 235) },
                { "slateblue", Color.FromRgb(106, 90, 205) },
                { "steelblue", Color.FromRgb(70, 130, 180) },
                { "tan", Color.FromRgb(210, 180, 140) },
                { "thistle", Color.FromRgb(216, 191, 216) },
                { "tomato", Color.FromRgb(255, 99, 71) },
                { "violet", Color.FromRgb(238, 130, 238) },
                { "wheat", Color.FromRgb(245, 222, 179) },
                { "whitesmoke", Color.FromRgb(245, 245, 245) },
                { "yellowgreen", Color.FromRgb(154, 205, 50) }
            };
        }

        /// <summary>
        /// Returns the first value found walking from this element up through `Parent`, or null at
        /// the root. A child's own value, even a keyword like `inherit`, stops the walk.
        /// </summary>
        private static string GetInheritableProperty(this Element self, string propertyName)
		{
			while (self != null)
			{
				var value = self.CssProperties.GetProperty(propertyName)?.Value;
				if (value != null)
					return value;

				self = self.Parent;
			}
			return null;
		}

		/// <summary>
		/// At each level the element's CSS value wins over its presentational hint, and its hint
		/// wins over anything from ancestors.
		/// </summary>
		private static string GetInheritablePropertyWithHint(this Element self, string propertyName)
		{
			while (self != null)
			{
				var value = self.CssProperties.GetProperty(propertyName)?.Value;
				if (value != null)
					return value;

				// The hint is consulted per level, before moving to the parent, so a parent's
				// attribute never overrides a child's hint.
				value = self.GetPresentationalHintValue(propertyName);
				if (value != null)
					return value;
					
				self = self.Parent;
			}
			return null;
		}

		/// <summary>
		/// Each of these markers returns null with the typed result its caller needs. Invalid
		/// versus unsupported input stays named at the call sites while both simply produce "no
		/// value".
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static Color? InavlidColor(this string value)
		{
			return null;
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static FontSize? InavlidFontSize(this string value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static FontSize? UnsupportedFontSize(this string value)
		{
			return null;
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static Twip? InavlidLength(this string value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static Twip? UnsupportedLength(this string value)
		{
			return null;
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static double? UnsupportedLineHeight(this string value)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static double? InavlidLineHeight(this string value)
		{
			return null;
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static Direction? UnsupportedDirection(this string value)
		{
			return null;
		}
		
		/// <summary>
		/// Emits all paragraph properties that have a branch in `EmitCssProperties`: indents,
		/// spacing, first-line indent, alignment, direction and line height.
		/// </summary>
		public static string CreateParagraphCssRule(this ParagraphStyle paragraphStyle, string className)
		{
			return paragraphStyle.CreateCssRule(className, ParagraphStyleProperties.All);
		}

		/// <summary>
		/// For list containers, only alignment and direction come from the shared emitter. Indents
		/// are written by the callback, appended after them. The start-side indent becomes padding
		/// and the end side margin. Example LTR: margin-left 0, margin-right = RightIndent,
		/// padding-left = LeftIndent px, padding-right 0px.
		/// </summary>
		public static string CreateListCssRule(this ParagraphStyle paragraphStyle, string className)
		{
			return paragraphStyle.CreateCssRule(className,
				ParagraphStyleProperties.Alignment |
				ParagraphStyleProperties.Direction, style =>
				{
                    // Order important!
                    if (paragraphStyle.Direction == Direction.RightToLeft)
                    {
                        style.AddCssProperty(PropertyNames.MarginRight, "0");
                        style.AddCssProperty(PropertyNames.MarginLeft, paragraphStyle.LeftIndent);
                        style.AddCssPxProperty(PropertyNames.PaddingRight, paragraphStyle.RightIndent.ToPixels());
                        style.AddCssPxProperty(PropertyNames.PaddingLeft, 0);
                    }
                    else
                    {
                        style.AddCssProperty(PropertyNames.MarginLeft, "0");
                        style.AddCssProperty(PropertyNames.MarginRight, paragraphStyle.RightIndent);
                        style.AddCssPxProperty(PropertyNames.PaddingLeft, paragraphStyle.LeftIndent.ToPixels());
                        style.AddCssPxProperty(PropertyNames.PaddingRight, 0);
                    }
                    style.AddCssProperty(PropertyNames.MarginTop, "0");
					style.AddCssProperty(PropertyNames.MarginBottom, "0");
					// A negative (hanging) first-line indent is written as 0px, so only positive
					// indents reach `text-indent`.
					var firstLineIndent = paragraphStyle.FirstLineIndent.IsNegative 
						? 0 : paragraphStyle.FirstLineIndent.ToPixels();
					style.AddCssPxProperty(PropertyNames.TextIndent, firstLineIndent);
				});
		}

		/// <summary>
		/// List items take vertical spacing, alignment, direction and line height, and then zero
		/// out horizontal margins and padding. Their horizontal position is therefore left to the
		/// list rule.
		/// </summary>
		public static string CreateListItemCssRule(this ParagraphStyle paragraphStyle, string className)
		{
			return paragraphStyle.CreateCssRule(className,
				ParagraphStyleProperties.SpacingBefore |
				ParagraphStyleProperties.SpacingAfter |
				ParagraphStyleProperties.Alignment |
				ParagraphStyleProperties.Direction |
				ParagraphStyleProperties.LineHeight, style =>
				{
                    style.AddCssProperty(PropertyNames.MarginLeft, "0");
                    style.AddCssProperty(PropertyNames.MarginRight, "0");
                    style.AddCssProperty(PropertyNames.Padding, "0");
                });
		}
		
		/// <summary>
		/// Builds `.className {` followed by one tab-indented line per property and a closing `}`.
		/// The optional callback writes into the same builder after the standard properties, so its
		/// declarations follow them in the rule. Example output: ".p1 {\n\tmargin-left:
		/// 0px;\n...}\n".
		/// </summary>
		private static string CreateCssRule(this ParagraphStyle paragraphStyle, string className,
			ParagraphStyleProperties properties, Action<StringBuilder> additionProperties = null)
		{
            System.Text.StringBuilder source = new System.Text.StringBuilder();
            source.Append("." + className);
			source.Append(" {\n");
			paragraphStyle.EmitCssProperties(source, properties, true);
			additionProperties?.Invoke(source);
			source.Append("}\n");
			return source.ToString();
		}

		/// <summary>
		/// Each flag writes at most one declaration, always in the fixed order below, whatever
		/// order the flags were combined in.
		/// </summary>
		private static void EmitCssProperties(this ParagraphStyle paragraphStyle, StringBuilder source,
			ParagraphStyleProperties properties, bool format)
		{
			// Indents and spacing are Twip values and are emitted in px through the Twip overload.
			if ((properties & ParagraphStyleProperties.LeftIndent) != 0)
				source.AddCssProperty(PropertyNames.MarginLeft, paragraphStyle.LeftIndent, format);
			
			if ((properties & ParagraphStyleProperties.RightIndent) != 0)
				source.AddCssProperty(PropertyNames.MarginRight, paragraphStyle.RightIndent, format);
			
			if ((properties & ParagraphStyleProperties.SpacingBefore) != 0)
				source.AddCssProperty(PropertyNames.MarginTop, paragraphStyle.SpacingBefore, format);
			
			if ((properties & ParagraphStyleProperties.SpacingAfter) != 0)
				source.AddCssProperty(PropertyNames.MarginBottom, paragraphStyle.SpacingAfter, format);
			
			if ((properties & ParagraphStyleProperties.FirstLineIndent) != 0)
				source.AddCssProperty(PropertyNames.TextIndent, paragraphStyle.FirstLineIndent, format);
			
			if ((properties & ParagraphStyleProperties.Alignment) != 0)
				source.AddCssProperty(PropertyNames.TextAlign, paragraphStyle.Alignment, format);
			
			if ((properties & ParagraphStyleProperties.Direction) != 0)
				source.AddCssProperty(PropertyNames.Direction, paragraphStyle.Direction, format);

			if ((properties & ParagraphStyleProperties.LineHeight) != 0)
				source.AddCssProperty(PropertyNames.LineHeight, paragraphStyle.LineSpacing, format);
		}

		/// <summary>
		/// Unlike paragraph rules, character rules always write every property, including defaults.
		/// A class therefore fully specifies the text's appearance.
		/// </summary>
		public static string CreateCssRule(this CharacterStyle characterStyle, string className)
		{
            System.Text.StringBuilder source = new System.Text.StringBuilder();
            source.Append("." + className);
			source.Append(" {\n");
			characterStyle.EmitCssProperties(source, true);
			source.Append("}\n");
			return source.ToString();
		}
		
		/// <summary>
		/// Produces the same declarations without tabs or newlines, suitable for an inline `style`
		/// attribute: `font-family: ...;font-size: ...;` with no separator between them.
		/// </summary>
		public static string CreateEmbeddedStyle(this CharacterStyle characterStyle)
		{
            System.Text.StringBuilder source = new System.Text.StringBuilder();
            characterStyle.EmitCssProperties(source, false);
			return source.ToString();
		}

		/// <summary>
		/// The order of declarations is fixed. Color and background come last.
		/// </summary>
		private static void EmitCssProperties(this CharacterStyle characterStyle, StringBuilder source, bool format)
		{
			source.AddCssProperty(PropertyNames.FontFamily, characterStyle.FontFamily, format);
			// Scripted text is stored at 1.5× size, so the flag makes the emitter divide by 1.5.
			// Example: stored 18pt superscript → `font-size: 12pt`.
			source.AddCssProperty(PropertyNames.FontSize, characterStyle.FontSize, 
				characterStyle.Effects.Script != Script.Baseline, format);
			source.AddCssProperty(PropertyNames.FontStyle, (characterStyle.FontStyle & FontStyle.Italic) == 0 
				? CssKeywords.Normal 
				: CssKeywords.Italic, format);
			source.AddCssProperty(PropertyNames.FontWeight, (characterStyle.FontStyle & FontStyle.Bold) == 0 
				? CssKeywords.Normal 
				: CssKeywords.Bold, format);
			
			// Underline and strike-through are combined into one `text-decoration` value. `none`
			// is written explicitly when neither is set.
			if (characterStyle.Underline == Underline.None)
			{
				if (characterStyle.Effects.StrikeTrough == StrikeTrough.None)
					source.AddCssProperty(PropertyNames.TextDecoration, CssKeywords.None, format);
				else
					source.AddCssProperty(PropertyNames.TextDecoration, CssKeywords.LineThrough, format);
			}
			else
			{
				if (characterStyle.Effects.StrikeTrough == StrikeTrough.None)
					source.AddCssProperty(PropertyNames.TextDecoration, CssKeywords.Underline, format);
				else
					source.AddCssProperty(PropertyNames.TextDecoration, 
						CssKeywords.Underline + " " + CssKeywords.LineThrough, format);
			}

			source.AddCssProperty(PropertyNames.VerticalAlign, characterStyle.Effects.Script, format);
			source.AddCssProperty(PropertyNames.Color, characterStyle.Color, format);
			source.AddCssProperty(PropertyNames.BackgroundColor, characterStyle.Background, format);
		}
		
		/// <summary>
		/// Table rules carry only outer spacing and direction; borders are written on the cells.
		/// </summary>
		public static string CreateCssRule(this TableStyle tableStyle, string className)
		{
            System.Text.StringBuilder source = new System.Text.StringBuilder();
            source.Append("." + className);
			source.Append(" {\n");
			tableStyle.EmitCssProperties(source, true);
			source.Append("}\n");
			return source.ToString();
		}
		
		private static void EmitCssProperties(this TableStyle tableStyle, StringBuilder source, bool format)
		{
			source.AddCssProperty(PropertyNames.MarginLeft, tableStyle.LeftIndent, format);
			source.AddCssProperty(PropertyNames.MarginRight, tableStyle.RightIndent, format);
			source.AddCssProperty(PropertyNames.MarginTop, tableStyle.SpacingBefore, format);
			source.AddCssProperty(PropertyNames.MarginBottom, tableStyle.SpacingAfter, format);
			source.AddCssProperty(PropertyNames.Direction, tableStyle.Direction, format);
		}
		
		/// <summary>
		/// Same layout as the other rule builders, using cell borders, background and vertical
		/// alignment.
		/// </summary>
		public static string CreateCssRule(this TableCellStyle tableCellStyle, string className)
		{
            System.Text.StringBuilder source = new System.Text.StringBuilder();
            source.Append("." + className);
			source.Append(" {\n");
			tableCellStyle.EmitCssProperties(source, true);
			source.Append("}\n");
			return source.ToString();
		}
		
		/// <summary>
		/// Cells with explicit borders get four side-specific declarations. Otherwise the `border`
		/// shorthand is written once from `tableCellStyle.Border`. A null border writes nothing.
		/// </summary>
		private static void EmitCssProperties(this TableCellStyle tableCellStyle, StringBuilder source, bool format)
		{
			// The background uses the `background` shorthand, not `background-color`.
			if (tableCellStyle.HasExplicitBorder)
			{
				source.AddCssProperty(PropertyNames.BorderLeft, tableCellStyle.ExplicitLeftBorder, format);
				source.AddCssProperty(PropertyNames.BorderRight, tableCellStyle.ExplicitRightBorder, format);
				source.AddCssProperty(PropertyNames.BorderTop, tableCellStyle.ExplicitTopBorder, format);
				source.AddCssProperty(PropertyNames.BorderBottom, tableCellStyle.ExplicitBottomBorder, format);
			}
			else
			{
				source.AddCssProperty(PropertyNames.Border, tableCellStyle.Border, format);
			}
			source.AddCssProperty(PropertyNames.Background, tableCellStyle.Background, format);
			source.AddCssProperty(PropertyNames.VerticalAlign, tableCellStyle.VerticalAlignment, format);
		}

		/// <summary>
		/// The base writer for all the overloads. `format` adds a leading tab and trailing newline
		/// for rule bodies; without it, declarations run together as `name: value;`.
		/// </summary>
		private static void AddCssProperty(this StringBuilder self, string name, string value, bool format = true)
		{
			if (format)
				self.Append('\t');
			
			self.Append(name);
			self.Append(": ");
			self.Append(value);
			self.Append(";");
			if (format)
				self.Append("\n");
		}

		private static void AddCssPtProperty(this StringBuilder self, string name, double value, bool format = true)
		{
			var s = string.Format(CultureInfo.InvariantCulture, "{0}pt", value);
			AddCssProperty(self, name, s, format);
		}
		
		private static void AddCssPxProperty(this StringBuilder self, string name, double value, bool format = true)
		{
			var s = string.Format(CultureInfo.InvariantCulture, "{0}px", value);
			AddCssProperty(self, name, s, format);
		}

		/// <summary>
		/// `Color.Default` is written as `inherit`. Other colors are always written in rgba form
		/// with alpha as a fraction, e.g. alpha 255 → `rgba(255,0,0,1)`.
		/// </summary>
		private static void AddCssProperty(this StringBuilder self, string name, Color value, bool format = true)
		{
			if (value.IsDefault)
				AddCssProperty(self, name, CssKeywords.Inherit, format);
			else
				AddCssProperty(self, name, 
					FunctionNames.Rgba + string.Format(CultureInfo.InvariantCulture, "({0},{1},{2},{3})", 
						value.Red, value.Green, value.Blue, value.Alpha / 255.0), format);
		}
		
		/// <summary>
		/// Twips are written in pixels, as invariant-culture numbers, so decimals use '.'.
		/// </summary>
		private static void AddCssProperty(this StringBuilder self, string name, Twip value, bool format = true)
		{
			AddCssPxProperty(self, name, value.ToPixels(), format);
		}

		/// <summary>
		/// Values outside the four listed cases write nothing at all.
		/// </summary>
		private static void AddCssProperty(this StringBuilder self, string name, ParagraphAlignment value, bool format = true)
		{
			switch (value)
			{
				case ParagraphAlignment.Left:
					AddCssProperty(self, name, CssKeywords.Left, format);
					break;
				case ParagraphAlignment.Center:
					AddCssProperty(self, name, CssKeywords.Center, format);
					break;
				case ParagraphAlignment.Right:
					AddCssProperty(self, name, CssKeywords.Right, format);
					break;
				case ParagraphAlignment.Justify:
					AddCssProperty(self, name, CssKeywords.Justify, format);
					break;
			}
		}

		private static void AddCssProperty(this StringBuilder self, string name, Direction value, bool format = true)
		{
			switch (value)
			{
				case Direction.LeftToRight:
					AddCssProperty(self, name, CssKeywords.Ltr, format);
					break;
				case Direction.RightToLeft:
					AddCssProperty(self, name, CssKeywords.Rtl, format);
					break;
			}
		}

		/// <summary>
		/// Line height is written as a unitless multiplier, e.g. 1.5, which CSS scales by the font
		/// size.
		/// </summary>
		private static void AddCssProperty(this StringBuilder self, string name, LineSpacing value, bool format = true)
		{
			var s = string.Format(CultureInfo.InvariantCulture, "{0}", value.Lines);
			AddCssProperty(self, name, s, format);
		}

		/// <summary>
		/// Each named family is quoted and joined with ", ", and a generic keyword always comes
		/// last. Example: "Arial" with secondary "Helvetica" and SansSerif → `"Arial", "Helvetica",
		/// sans-serif`. DontCare and any unknown value become `system-ui`, which `GetFontFamily`
		/// reads back as DontCare.
		/// </summary>
		private static void AddCssProperty(this StringBuilder self, string name, FontFamily value, bool format = true)
		{
			var sb = new StringBuilder();
			if (!string.IsNullOrEmpty(value.PrimaryFont))
			{
				sb.AppendFormat("\"{0}\"", value.PrimaryFont);
			}
			foreach (var f in value.SecondaryFonts)
			{
				if (!string.IsNullOrEmpty(f))
				{
					if (sb.Length > 0)
						sb.Append(", ");
					sb.AppendFormat("\"{0}\"", f);
				}
			}
			// The separator is added only when a named family was written, so a family without
			// names becomes just the generic keyword.
			if (sb.Length > 0)
				sb.Append(", ");
			switch (value.GenericFont)
			{
				case GenericFont.DontCare: sb.Append("system-ui"); break;
				case GenericFont.Serif: sb.Append(CssKeywords.Serif); break;
				case GenericFont.SansSerif: sb.Append(CssKeywords.SansSerif); break;
				case GenericFont.Monospace: sb.Append(CssKeywords.Monospace); break;
				
				default: sb.Append("system-ui"); break;
			}
			AddCssProperty(self, name, sb.ToString(), format);
		}

		/// <summary>
		/// Divides the stored size back by 1.5 for sub/superscript text, reversing the scaling
		/// applied in `WithFontSizeAndTextEffects`.
		/// </summary>
		private static void AddCssProperty(this StringBuilder self, string name, FontSize value,
			bool isSubOrSuperScript, bool format = true)
		{
			var s = isSubOrSuperScript ? SubScriptScaleFactor : 1.0d;
			AddCssPtProperty(self, name, value.Points / s, format);
		}

		private static void AddCssProperty(this StringBuilder self, string name, Script value, bool format = true)
		{
			switch (value)
			{
				case Script.Superscript:
					AddCssProperty(self, name, CssKeywords.Super, format);
					break;
				case Script.Subscript:
					AddCssProperty(self, name, CssKeywords.Sub, format);
					break;
				default:
					AddCssProperty(self, name, CssKeywords.Baseline, format);
					break;
			}
		}

		/// <summary>
		/// Writes the shorthand as `width style color`. A null border writes nothing. Any style
		/// other than None is written as `solid`.
		/// </summary>
		private static void AddCssProperty(this StringBuilder self, string name, Border value, bool format = true)
		{
			if (value == null)
				return;
			
			// border: 10px solid red

			var color = value.Color;
			var width = string.Format(CultureInfo.InvariantCulture, "{0}px", value.Width.ToPixels());
			// All drawn styles collapse to `solid`, matching `GetBorder`, which reads every drawn
			// style as Simple.
			var style = value.Style == BorderStyle.None ? CssKeywords.None : CssKeywords.Solid;
			// With the default color, the color part is empty and the value ends with a trailing
			// space, e.g. `1px solid `.
			var sColor = color.IsDefault 
				? string.Empty 
				: FunctionNames.Rgba + string.Format(CultureInfo.InvariantCulture, "({0},{1},{2},{3})", 
					color.Red, color.Green, color.Blue, color.Alpha / 255.0);
			
			self.AddCssProperty(name, $"{width} {style} {sColor}", format);
		}

		private static void AddCssProperty(this StringBuilder self, string name, VerticalAlignment value, bool format = true)
		{
			switch (value)
			{
				case VerticalAlignment.Middle:
					AddCssProperty(self, name, CssKeywords.Middle, format);
					break;
				case VerticalAlignment.Bottom:
					AddCssProperty(self, name, CssKeywords.Bottom, format);
					break;
				default:
					AddCssProperty(self, name, CssKeywords.Top, format);
					break;
			}
		}
		
		/// <summary>
		/// Maps the bullet glyph of an unordered item back to a `list-style-type` keyword. The less
		/// common square glyphs all become `square`, and unknown glyphs emit no type. The marker's
		/// font size is always appended.
		/// </summary>
		public static string GetListStyle(this IListParagraph paragraph)
		{
			var sb = new StringBuilder();
			// Ordered list items get no type here, only the font size below.
			if (paragraph.ListItem is UnorderedListItem unorderedListItem)
			{
				var text = (unorderedListItem.Text ?? string.Empty).Trim();
				if (text == "•")
					sb.AddCssProperty(PropertyNames.ListStyleType, CssKeywords.Disc);
				else if (text == "▪")
					sb.AddCssProperty(PropertyNames.ListStyleType, CssKeywords.Square);
				else if (text == "◦")
					sb.AddCssProperty(PropertyNames.ListStyleType, CssKeywords.Circle);
				else if (text == "▫")
					sb.AddCssProperty(PropertyNames.ListStyleType, CssKeywords.Square);
				else if (text == "■")
					sb.AddCssProperty(PropertyNames.ListStyleType, CssKeywords.Square);
				else if (text == "□")
					sb.AddCssProperty(PropertyNames.ListStyleType, CssKeywords.Square);
			}

			// This call passes `format: false` and is unscaled for sub/superscript, like
			// `EmitCssProperties`.
			sb.AddCssProperty(PropertyNames.FontSize, paragraph.ListItemText.CharacterStyle.FontSize, 
				paragraph.ListItemText.CharacterStyle.Effects.Script != Script.Baseline, false);

			return sb.ToString();
		}

		/// <summary>
		/// Distinguishes a missing language (null → "und") from an explicitly empty one ("" →
		/// "zxx"). Any other string is returned unchanged, without validation.
		/// </summary>
		public static string ToIetfTag(this string self)
		{
			if (self == null)
				return UndeterminedLanguageValue;
			if (self.Length == 0)
				return NoLanguageValue;
			return self;
		}

		/// <summary>
		/// Justify has no horizontal counterpart and falls into the default, Left, along with any
		/// other unlisted value.
		/// </summary>
		public static HorizontalAlignment ToHorizontalAlignment(this ParagraphAlignment value)
		{
			switch (value)
			{
				case ParagraphAlignment.Center: return HorizontalAlignment.Center;
				case ParagraphAlignment.Right:  return HorizontalAlignment.Right;
				
				default: return HorizontalAlignment.Left;
			}
		}
	}
}
