/*
 * Converts CSS read from parsed HTML elements into document-model styles, and writes
 * document-model styles back out as CSS text. On import, an element's ApplyStyleSheet call runs a
 * chain of With steps. Each step reads one or two CSS properties, parses them through shared
 * helpers (ParseValue, ToTwipWorker, ParseColor) and derives a new style only when the value
 * differs, otherwise handing back the incoming instance. Values that are missing or can't be
 * parsed come back as null, which the steps treat as keeping the current or inherited value. On
 * export, CreateCssRule and CreateEmbeddedStyle feed EmitCssProperties, which ends in the
 * AddCssProperty overloads. The only shared state is read-only: reflection handles and lookup
 * tables set up at type load, and the sub/superscript scale factor that import applies and export
 * undoes so that sizes survive a round trip.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
    using RENVETIX.ElsaTia.Common.Text.DocumentModel;
    using RENVETIX.ElsaTia.Common.Text.Generation;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Runtime.CompilerServices;

    using AngleSharp.Attributes;
    using AngleSharp.Css;
    using AngleSharp.Css.Dom;
    using AngleSharp.Dom;
    using AngleSharp.Html.Dom;
    using RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements;

    internal static class Extensions
    {
        /// <summary>
        /// Handles into the CSS library's assembly, used by GetFontFamily to tell unquoted
        /// identifiers from quoted strings inside a font-family value list; the two value types are
        /// found by name, not by a compile-time reference.
        /// </summary>
        private static readonly Assembly AngleSharpCssAssembly;
        private static readonly Type IdentifierType;
        private static readonly Type StringValueType;
        private static readonly PropertyInfo StringValueProperty;
        /// <summary>
        /// Ratio between the stored font size of sub- or superscript text and the size it is shown
        /// at. Import multiplies by it and CSS export divides by it, so 10pt superscript text is
        /// stored as 15pt and written back as 10pt. It is also the step used by the smaller and
        /// larger keywords.
        /// </summary>
        private const double SubScriptScaleFactor = 1.5;
        /// <summary>
        /// Factors for the seven absolute size keywords from xx-small to xx-large, indexed by
        /// keyword offset plus 3, so medium sits at index 3 with factor 1.0.
        /// </summary>
        private static readonly double[] AbsoluteScalingFactors = { 0.6, 0.75, 8.0 / 9.0, 1.0, 1.2, 3.0 / 2.0, 2.0 };
        /// <summary>
        /// Factors for the HTML font sizes 1 to 7, indexed by size minus 1; size 3 maps to 1.0 and
        /// size 7 to 3.0.
        /// </summary>
        private static readonly double[] HtmlFontScalingFactors = { 0.6, 8.0 / 9.0, 1.0, 1.2, 3.0 / 2.0, 2.0, 3.0 };
        /// <summary>
        /// Built once at type load; the dictionary's comparer makes lookups ignore case.
        /// </summary>
        private static readonly IReadOnlyDictionary<string, Color> NamedColorMap = CreateColorMap();
        /// <summary>
        /// Returned by ToIetfTag: the first for a null language, the second for an explicitly empty
        /// one.
        /// </summary>
        private const string UndeterminedLanguageValue = "und";
        private const string NoLanguageValue = "zxx";

        /// <summary>
        /// Resolves the reflection handles once. GetType is called with throwOnError set, so if
        /// these types can't be found the constructor throws, and every later use of this class,
        /// not only font-family parsing, fails with a TypeInitializationException.
        /// </summary>
        static Extensions()
        {
            AngleSharpCssAssembly = typeof(ICssProperty).Assembly;
            IdentifierType = AngleSharpCssAssembly.GetType("AngleSharp.Css.Values.Identifier", true, false);
            StringValueType = AngleSharpCssAssembly.GetType("AngleSharp.Css.Values.Label", true, false);
            // The property may be non-public, so both public and non-public instance properties
            // are searched.
            StringValueProperty = StringValueType.GetProperty("Value", BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        }

        #region Common functions
        /// <summary>
        /// Parses the id attribute as an integer in the invariant culture. Missing or empty ids,
        /// non-numeric text and values outside the int range all give -1.
        /// </summary>
        public static int ParseId(this IHtmlElement element)
        {
            if (int.TryParse(element.Id, NumberStyles.Integer, CultureInfo.InvariantCulture, out int result))
            {
                return result;
            }
            return -1;
        }

        /// <summary>
        /// Fills the element's spacing and padding on all four sides from its own CSS. Spacing
        /// holds the margin plus, when includeBorder is set, the border width; padding stays
        /// separate. So a 10px margin with a 2px border gives 12px spacing on that side. The first
        /// line of each side assigns rather than adds, so calling this twice doesn't double the
        /// values.
        /// </summary>
        public static void ApplyStyleSheetBoxModel(this IBoxElement self, bool includeBorder = true)
        {
            self.SpacingLeft = self.Element.GetSpacing(PropertyNames.MarginLeft);
            self.SpacingTop = self.Element.GetSpacing(PropertyNames.MarginTop);
            self.SpacingRight = self.Element.GetSpacing(PropertyNames.MarginRight);
            self.SpacingBottom = self.Element.GetSpacing(PropertyNames.MarginBottom);

            if (includeBorder)
            {
                self.SpacingLeft += self.Element.GetSpacing(PropertyNames.BorderLeftWidth);
                self.SpacingTop += self.Element.GetSpacing(PropertyNames.BorderTopWidth);
                self.SpacingRight += self.Element.GetSpacing(PropertyNames.BorderRightWidth);
                self.SpacingBottom += self.Element.GetSpacing(PropertyNames.BorderBottomWidth);
            }

            self.PaddingLeft = self.Element.GetSpacing(PropertyNames.PaddingLeft);
            self.PaddingTop = self.Element.GetSpacing(PropertyNames.PaddingTop);
            self.PaddingRight = self.Element.GetSpacing(PropertyNames.PaddingRight);
            self.PaddingBottom = self.Element.GetSpacing(PropertyNames.PaddingBottom);
        }

        #region Property access helpers
        /// <summary>
        /// Reads one length property of the element itself, without walking up to ancestors. A
        /// missing value, auto and initial all give zero, and auto and initial are compared
        /// exactly, with case kept.
        /// </summary>
        private static Twip GetSpacing(this Element self, string propertyName)
        {
            var spacingValue = self.CssProperties.GetProperty(propertyName)?.Value;
            if (spacingValue == null)
            {
                return Twip.Zero;
            }
            if (spacingValue.Equals(CssKeywords.Auto) || spacingValue.Equals(CssKeywords.Initial))
            {
                return Twip.Zero;
            }
            // em values scale with the element's own font size. ToTwipRelative rejects
            // percentages, so a percent margin ends as zero here, like any value it can't parse,
            // and callers never see a null.
            return spacingValue.ToTwipRelative(self.CharacterStyle.FontSize) ?? Twip.Zero;
        }

        /// <summary>
        /// Runs the four paragraph steps in a fixed order. Direction must come first, because the
        /// default alignment and the side whose indent bounds a negative first-line indent are both
        /// chosen from currentStyle.Direction. An element with no paragraph CSS returns the very
        /// style it was given.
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
        /// Reads text-indent from the element itself. initial maps to zero through the callback,
        /// while a missing or unparseable value keeps the current indent. A negative indent is
        /// bounded by the indent on the paragraph's start side, so the first line never hangs out
        /// further than that indent. For example, a left indent of 20pt with text-indent -30pt in a
        /// left-to-right paragraph gives -20pt.
        /// </summary>
        private static ParagraphStyle WithFirstLineIndent(this Element self, ParagraphStyle currentStyle)
        {
            var indentValue = self.CssProperties.GetProperty(PropertyNames.TextIndent)?.Value;
            if (indentValue == null)
            {
                return currentStyle;
            }
            var firstLineIndent = indentValue.ToTwipRelative(self.CharacterStyle.FontSize, () => Twip.Zero);
            if (!firstLineIndent.HasValue)
            {
                return currentStyle;
            }
            // Compared before the bound is applied, so a value equal to the current indent returns
            // the same instance.
            if (firstLineIndent.Value == currentStyle.FirstLineIndent)
            {
                return currentStyle;
            }
            if (currentStyle.Direction == Direction.LeftToRight)
            {
                firstLineIndent = firstLineIndent.Value.AtLeast(-currentStyle.LeftIndent);
            }
            else
            {
                firstLineIndent = firstLineIndent.Value.AtLeast(-currentStyle.RightIndent);
            }
            return currentStyle.DeriveWithIndent(firstLineIndent.Value);
        }

        /// <summary>
        /// An unset or unrecognised text-align, such as start or end, falls back to the start side
        /// of the current direction: Left for left-to-right, Right otherwise. So a right-to-left
        /// paragraph with no text-align becomes right aligned even if the incoming style was left
        /// aligned.
        /// </summary>
        private static ParagraphStyle WithParagraphAlignment(this Element self, ParagraphStyle currentStyle)
        {
            var alignment = self.GetParagraphAlignment();
            if (!alignment.HasValue)
            {
                alignment = currentStyle.Direction == Direction.LeftToRight ? ParagraphAlignment.Left : ParagraphAlignment.Right;
            }
            if (alignment.Value == currentStyle.Alignment)
            {
                return currentStyle;
            }
            return currentStyle.DeriveWithAlignment(alignment.Value);
        }

        /// <summary>
        /// Turns the multiplier from GetLineHeight into a LineSpacing through FromLinesClamped; a
        /// null multiplier keeps the current spacing.
        /// </summary>
        private static ParagraphStyle WithLineSpacing(this Element self, ParagraphStyle currentStyle)
        {
            var lineHeight = self.GetLineHeight();
            if (!lineHeight.HasValue)
            {
                return currentStyle;
            }
            var lineSpacing = LineSpacing.FromLinesClamped(lineHeight.Value);
            if (lineSpacing == currentStyle.LineSpacing)
            {
                return currentStyle;
            }
            return currentStyle.DeriveWithLineSpacing(lineSpacing);
        }

        /// <summary>
        /// The element's Direction replaces the paragraph direction whenever the two differ.
        /// </summary>
        private static ParagraphStyle WithDirection(this Element self, ParagraphStyle currentStyle)
        {
            if (self.Direction == currentStyle.Direction)
            {
                return currentStyle;
            }
            return currentStyle.DeriveWithDirection(self.Direction);
        }

        /// <summary>
        /// Looks up text-align on the element, then its presentational hint, then on each ancestor
        /// in the same way, so alignment inherits. Keywords match without regard to case, and any
        /// other value gives null.
        /// </summary>
        private static ParagraphAlignment? GetParagraphAlignment(this Element self)
        {
            var alignment = self.GetInheritablePropertyWithHint(PropertyNames.TextAlign);
            if (string.IsNullOrWhiteSpace(alignment))
            {
                return null;
            }
            alignment = alignment.Trim();
            if (alignment.Equals(CssKeywords.Left, StringComparison.OrdinalIgnoreCase)) return ParagraphAlignment.Left;
            if (alignment.Equals(CssKeywords.Right, StringComparison.OrdinalIgnoreCase)) return ParagraphAlignment.Right;
            if (alignment.Equals(CssKeywords.Center, StringComparison.OrdinalIgnoreCase)) return ParagraphAlignment.Center;
            if (alignment.Equals(CssKeywords.Justify, StringComparison.OrdinalIgnoreCase)) return ParagraphAlignment.Justify;

            return null;
        }

        /// <summary>
        /// Returns line height as a multiple of the font size. The value is inherited through
        /// ancestors' CSS but not through presentational hints, and absolute lengths are divided by
        /// this element's own font size. For example, 18pt on a 12pt font gives 1.5, 150% gives
        /// 1.5, and a unitless 1.5 or 1.5em passes through as 1.5.
        /// </summary>
        private static double? GetLineHeight(this Element self)
        {
            var height = self.GetInheritableProperty(PropertyNames.LineHeight);
            if (string.IsNullOrWhiteSpace(height))
            {
                return null; // Inherit
            }
            height = height.Trim();
            // normal is matched with case kept and taken as 1.2.
            if (height.Equals(CssKeywords.Normal))
            {
                return 1.2;
            }
            if (height.Equals(CssKeywords.Inherit))
            {
                return null; // Inherit
            }
            // Each unit branch strips its suffix with ParseValue: one character for percent, two
            // for the two-letter units. A bad number returns null at once instead of trying the
            // next unit.
            if (height.EndsWith(UnitNames.Percent, StringComparison.OrdinalIgnoreCase))
            {
                var value = height.ParseValue(1);
                if (!value.HasValue)
                {
                    return height.InavlidLineHeight();
                }
                return value.Value / 100;
            }
            if (height.EndsWith(UnitNames.Pt, StringComparison.OrdinalIgnoreCase))
            {
                var value = height.ParseValue(2);
                if (!value.HasValue)
                {
                    return height.InavlidLineHeight();
                }
                return value.Value / self.CharacterStyle.FontSize.Points;
            }
            if (height.EndsWith(UnitNames.Px, StringComparison.OrdinalIgnoreCase))
            {
                var value = height.ParseValue(2);
                if (!value.HasValue)
                {
                    return height.InavlidLineHeight();
                }
                return value.Value / self.CharacterStyle.FontSize.Pixels;
            }
            if (height.EndsWith(UnitNames.Mm, StringComparison.OrdinalIgnoreCase))
            {
                var value = height.ParseValue(2);
                if (!value.HasValue)
                {
                    return height.InavlidLineHeight();
                }
                // Lengths go through Twip into points and are then divided by the font's point
                // size: 6.35mm is 18pt, which on a 12pt font gives 1.5.
                return Twip.FromMillimeters(value.Value).ToPoints() / self.CharacterStyle.FontSize.Points;
            }
            if (height.EndsWith(UnitNames.Cm, StringComparison.OrdinalIgnoreCase))
            {
                var value = height.ParseValue(2);
                if (!value.HasValue)
                {
                    return height.InavlidLineHeight();
                }
                // cm is converted as ten times the value in millimetres.
                return Twip.FromMillimeters(value.Value * 10).ToPoints() / self.CharacterStyle.FontSize.Points;
            }
            if (height.EndsWith(UnitNames.In, StringComparison.OrdinalIgnoreCase))
            {
                var value = height.ParseValue(2);
                if (!value.HasValue)
                {
                    return height.InavlidLineHeight();
                }
                return Twip.FromInches(value.Value).ToPoints() / self.CharacterStyle.FontSize.Points;
            }
            if (height.EndsWith(UnitNames.Pc, StringComparison.OrdinalIgnoreCase))
            {
                var value = height.ParseValue(2);
                if (!value.HasValue)
                {
                    return height.InavlidLineHeight();
                }
                // A pica is taken as 12 points, so 1.5pc on a 12pt font gives 18pt / 12pt = 1.5.
                return Twip.FromPoints(value.Value * 12).ToPoints() / self.CharacterStyle.FontSize.Points;
            }
            if (height.EndsWith(UnitNames.Em, StringComparison.OrdinalIgnoreCase))
            {
                var value = height.ParseValue(2);
                if (!value.HasValue)
                {
                    return height.InavlidLineHeight();
                }
                // An em value is already a multiple of the font size, so the number is returned
                // unchanged.
                return value.Value;
            }
            // With no known unit the whole string must parse as a number, which is taken as the
            // multiplier itself. Anything else gives null, so the paragraph keeps its current
            // spacing.
            var unitless = height.ParseValue(0);
            if (unitless.HasValue)
            {
                return unitless.Value;
            }
            return height.UnsupportedLineHeight();
        }

        /// <summary>
        /// Inherits like text-align, checking the CSS property and then the presentational hint at
        /// each level before moving up. ltr and rtl match without regard to case; any other value
        /// gives null.
        /// </summary>
        public static Direction? GetDirection(this Element self)
        {
            var direction = self.GetInheritablePropertyWithHint(PropertyNames.Direction);
            if (string.IsNullOrWhiteSpace(direction))
            {
                return null;
            }
            direction = direction.Trim();
            if (direction.Equals(CssKeywords.Ltr, StringComparison.OrdinalIgnoreCase)) return Direction.LeftToRight;
            if (direction.Equals(CssKeywords.Rtl, StringComparison.OrdinalIgnoreCase)) return Direction.RightToLeft;
            return direction.UnsupportedDirection();
        }

        /// <summary>
        /// Applies the character steps in order. The text-effects step runs inside the font-size
        /// step, after the parent size is taken and before the new size is scaled, because the
        /// sub/superscript scaling depends on both the old and the new script state.
        /// </summary>
        public static CharacterStyle ApplyStyleSheet(this Element self, CharacterStyle currentStyle, CharacterStyle parentStyle)
        {
            currentStyle = self.WithFontFamily(currentStyle, parentStyle);
            currentStyle = self.WithFontSizeAndTextEffects(currentStyle, parentStyle);
            currentStyle = self.WithFontStyle(currentStyle, parentStyle);
            currentStyle = self.WithUnderline(currentStyle, parentStyle);
            currentStyle = self.WithColorAndBackground(currentStyle, parentStyle);

            return currentStyle;
        }

        /// <summary>
        /// Only the element's own font-family is read; without one, the current family is kept.
        /// </summary>
        private static CharacterStyle WithFontFamily(this Element self, CharacterStyle currentStyle, CharacterStyle parentStyle)
        {
            var fontFamily = self.GetFontFamily();
            if (!fontFamily.HasValue)
            {
                return currentStyle;
            }
            if (fontFamily.Value == currentStyle.FontFamily)
            {
                return currentStyle;
            }
            return currentStyle.Derive(fontFamily.Value);
        }

        /// <summary>
        /// Works in visible sizes. The stored size of scripted text is divided by 1.5 before
        /// relative units are applied, and the result is multiplied by 1.5 again when this
        /// element's text is scripted. Trace: a parent stored at 15pt as superscript gives
        /// parentSize 10pt; font-size 150% gives 15pt; the text is still superscript, so 22.5pt is
        /// stored, which the CSS export writes back as 15pt.
        /// </summary>
        private static CharacterStyle WithFontSizeAndTextEffects(this Element self, CharacterStyle currentStyle, CharacterStyle parentStyle)
        {
            // The default size feeds the absolute keywords and rem. It is unscaled in the same way
            // when the default character style is itself scripted.
            FontSize defaultSize = self.Converter.Parameters.DefaultCharacterStyle.FontSize;
            if (self.Converter.Parameters.DefaultCharacterStyle.Effects.Script != Script.Baseline)
            {
                defaultSize = FontSize.FromPointsClamped(defaultSize.Points / SubScriptScaleFactor);
            }

            // Captured before WithTextEffects runs, so the parent's script state decides the
            // division.
            var parentSize = currentStyle.FontSize;
            var parentEffects = currentStyle.Effects;
            if (parentEffects.Script != Script.Baseline)
            {
                parentSize = FontSize.FromPointsClamped(parentSize.Points / SubScriptScaleFactor);
            }
            // After this call currentStyle.Effects holds the element's own script state, which
            // decides the multiplication below.
            currentStyle = self.WithTextEffects(currentStyle, parentStyle);

            // Without a usable font-size the parent's visible size is kept and then rescaled if
            // the element became scripted. For example, a 10pt baseline parent with vertical-align
            // super and no font-size stores 15pt.
            var fontSize = self.GetFontSize(parentSize, defaultSize) ?? parentSize;

            var currentEffects = currentStyle.Effects;
            if (currentEffects.Script != Script.Baseline)
            {
                fontSize = FontSize.FromPointsClamped(fontSize.Points * SubScriptScaleFactor);
            }

            if (fontSize == currentStyle.FontSize)
            {
                return currentStyle;
            }
            return currentStyle.Derive(fontSize);
        }

        /// <summary>
        /// GetTextEffects returns null when strike-through and script both stay as they are, so the
        /// current instance is kept.
        /// </summary>
        private static CharacterStyle WithTextEffects(this Element self, CharacterStyle currentStyle, CharacterStyle parentStyle)
        {
            var effects = self.GetTextEffects(currentStyle.Effects);
            if (!effects.HasValue)
            {
                return currentStyle;
            }
            if (effects.Value.Equals(currentStyle.Effects))
            {
                return currentStyle;
            }
            return currentStyle.Derive(effects.Value);
        }

        /// <summary>
        /// GetFontStyle starts from the current flags and changes only the italic and bold bits it
        /// finds CSS for.
        /// </summary>
        private static CharacterStyle WithFontStyle(this Element self, CharacterStyle currentStyle, CharacterStyle parentStyle)
        {
            var fontStyle = self.GetFontStyle(currentStyle.FontStyle);
            if (!fontStyle.HasValue)
            {
                return currentStyle;
            }
            if (fontStyle.Value == currentStyle.FontStyle)
            {
                return currentStyle;
            }
            return currentStyle.Derive(fontStyle.Value);
        }

        /// <summary>
        /// GetUnderline gives either Underlined or null, and null keeps the current underline.
        /// </summary>
        private static CharacterStyle WithUnderline(this Element self, CharacterStyle currentStyle, CharacterStyle parentStyle)
        {
            var underline = self.GetUnderline();
            if (!underline.HasValue)
            {
                return currentStyle;
            }
            if (underline.Value == currentStyle.Underline)
            {
                return currentStyle;
            }
            return currentStyle.Derive(underline.Value);
        }

        /// <summary>
        /// Each colour falls back to the current one when it is missing, inherit or unparseable,
        /// while initial gives Color.Default. One Derive call sets both colours.
        /// </summary>
        private static CharacterStyle WithColorAndBackground(this Element self, CharacterStyle currentStyle, CharacterStyle parentStyle)
        {
            var color = self.GetColor(PropertyNames.Color) ?? currentStyle.Color;
            var background = self.GetColor(PropertyNames.BackgroundColor) ?? currentStyle.Background;
            if (color == currentStyle.Color && background == currentStyle.Background)
            {
                return currentStyle;
            }
            return currentStyle.Derive(color, background);
        }

        /// <summary>
        /// Works on the parsed value list, not the raw text: an unquoted identifier may be a family
        /// name or a generic keyword, while a quoted string is always a name. Names are trimmed and
        /// blank ones are dropped. Any other value type in the list throws NotImplementedException.
        /// </summary>
        private static FontFamily? GetFontFamily(this Element self)
        {
            var family = self.CssProperties.GetProperty(PropertyNames.FontFamily)?.RawValue as IEnumerable<ICssValue>;
            if (family == null)
            {
                return null;
            }

            bool isLabels = false;
            var names = new List<string>();
            foreach (var nameToken in family)
            {
                // For an identifier, its CSS text is used as written; for a quoted string, the
                // unquoted text is read through the Value property found by reflection.
                if (IdentifierType.IsAssignableFrom(nameToken.GetType()))
                {
                    var text = nameToken.CssText;
                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        names.Add(text.Trim());
                        // Reset so that a trailing identifier can still be read as a generic
                        // keyword.
                        isLabels = false;
                    }
                }
                else if (StringValueType.IsAssignableFrom(nameToken.GetType()))
                {
                    var text = StringValueProperty.GetValue(nameToken) as string;
                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        names.Add(text.Trim());
                        // A quoted last name is never treated as a generic family keyword.
                        isLabels = true;
                    }
                }
                else
                {
                    throw new NotImplementedException();
                }
            }
            return GetFontFamily(names, !isLabels, self.Converter.Parameters.FontFactory);
        }

        /// <summary>
        /// Public, so name lists can also be passed in directly. A recognised generic keyword is
        /// removed from the end of the list it is given, which changes the caller's list. Example:
        /// Arial, Helvetica, sans-serif yields generic SansSerif, with Arial as the primary font
        /// and Helvetica as the single fallback.
        /// </summary>
        public static FontFamily? GetFontFamily(List<string> names, bool testForGenericFonts, IFontFactory fontFactory)
        {
            if (names.Count == 0)
            {
                return null;
            }

            // Only the last entry is checked. system-ui, cursive and fantasy all map to System,
            // and a list without a generic keyword also gets System.
            GenericFont? generic = null;
            if (testForGenericFonts)
            {
                var last = names[names.Count - 1];
                if (last.Equals(CssKeywords.Serif, StringComparison.OrdinalIgnoreCase))
                {
                    generic = GenericFont.Serif;
                }
                else if (last.Equals(CssKeywords.SansSerif, StringComparison.OrdinalIgnoreCase))
                {
                    generic = GenericFont.SansSerif;
                }
                else if (last.Equals(CssKeywords.Monospace, StringComparison.OrdinalIgnoreCase))
                {
                    generic = GenericFont.Monospaced;
                }
                else if (last.Equals("system-ui", StringComparison.OrdinalIgnoreCase))
                {
                    generic = GenericFont.System;
                }
                else if (last.Equals(CssKeywords.Cursive, StringComparison.OrdinalIgnoreCase))
                {
                    generic = GenericFont.System;
                }
                else if (last.Equals(CssKeywords.Fantasy, StringComparison.OrdinalIgnoreCase))
                {
                    generic = GenericFont.System;
                }
                if (generic.HasValue)
                {
                    // Removing the keyword leaves only real family names for the factory.
                    names.RemoveAt(names.Count - 1);
                }
            }
            if (!generic.HasValue)
            {
                generic = GenericFont.System;
            }

            // A null factory falls back to FontFactory.Default.
            if (fontFactory == null)
            {
                fontFactory = FontFactory.Default;
            }
            // An empty list at this point means the input held only a generic keyword.
            if (names.Count == 0)
            {
                return fontFactory.GetFontFamily(generic.Value);
            }
            else if (names.Count == 1)
            {
                return fontFactory.GetFontFamily(names[0], generic.Value);
            }
            else
            {
                return fontFactory.GetFontFamily(names[0], generic.Value, names.Skip(1).ToArray());
            }
        }

        /// <summary>
        /// Keywords are matched exactly, with case kept. Units are matched without regard to case.
        /// Absolute keywords use the default size, while percent, em, ex, smaller and larger use
        /// the parent's visible size.
        /// </summary>
        private static FontSize? GetFontSize(this Element self, FontSize parentSize, FontSize defaultSize)
        {
            // Only the element's own font-size is read; a missing or blank value makes the caller
            // keep the parent size.
            var sizeValue = self.CssProperties.GetProperty(PropertyNames.FontSize)?.Value;
            if (string.IsNullOrWhiteSpace(sizeValue))
            {
                return null; // Inherit
            }
            sizeValue = sizeValue.Trim();
            // The offsets -3 to 3 pick from AbsoluteScalingFactors around the default size. For
            // example, a 12pt default with large gives 12 × 1.2 = 14.4pt, and with xx-small 12 ×
            // 0.6 = 7.2pt.
            if (sizeValue.Equals(CssKeywords.Medium))
            {
                return defaultSize.ToAbsoluteSize(0);
            }
            if (sizeValue.Equals(CssKeywords.Small))
            {
                return defaultSize.ToAbsoluteSize(-1);
            }
            if (sizeValue.Equals(CssKeywords.XSmall))
            {
                return defaultSize.ToAbsoluteSize(-2);
            }
            if (sizeValue.Equals(CssKeywords.XxSmall))
            {
                return defaultSize.ToAbsoluteSize(-3);
            }
            if (sizeValue.Equals(CssKeywords.Large))
            {
                return defaultSize.ToAbsoluteSize(1);
            }
            if (sizeValue.Equals(CssKeywords.XLarge))
            {
                return defaultSize.ToAbsoluteSize(2);
            }
            if (sizeValue.Equals(CssKeywords.XxLarge))
            {
                return defaultSize.ToAbsoluteSize(3);
            }
            // smaller and larger step by the same factor of 1.5 used for scripts, so a 12pt parent
            // gives 8pt or 18pt.
            if (sizeValue.Equals(CssKeywords.Smaller))
            {
                return FontSize.FromPointsClamped(parentSize.Points / SubScriptScaleFactor);
            }
            if (sizeValue.Equals(CssKeywords.Larger ))
            {
                return FontSize.FromPointsClamped(parentSize.Points * SubScriptScaleFactor);
            }
            // Percent is measured against the parent size, as em is. So 150% on a 10pt parent
            // gives 15pt.
            if (sizeValue.EndsWith(UnitNames.Percent, StringComparison.OrdinalIgnoreCase))
            {
                return parentSize.ToPercentSize(sizeValue);
            }
            // rem and rex are tested before em and ex because they end with those suffixes. In the
            // other order, 1.5rem would be cut as 1.5r plus em and fail to parse.
            if (sizeValue.EndsWith(UnitNames.Rem, StringComparison.OrdinalIgnoreCase))
            {
                return defaultSize.ToRelativeSize(sizeValue, UnitNames.Rem.Length);
            }
            if (sizeValue.EndsWith("rex", StringComparison.OrdinalIgnoreCase))
            {
                return defaultSize.ToRelativeSize(sizeValue, "rex".Length);
            }
            if (sizeValue.EndsWith(UnitNames.Em, StringComparison.OrdinalIgnoreCase))
            {
                return parentSize.ToRelativeSize(sizeValue, UnitNames.Em.Length);
            }
            // ex uses the parent size like em, taking the number as the same kind of multiplier.
            if (sizeValue.EndsWith(UnitNames.Ex, StringComparison.OrdinalIgnoreCase))
            {
                return parentSize.ToRelativeSize(sizeValue, UnitNames.Ex.Length);
            }
            // What is left are absolute lengths such as 12pt or 16px. A bare number other than 0
            // has no unit and gives null, so the parent size is kept.
            Twip? twipValue = sizeValue.ToTwip();
            if (!twipValue.HasValue)
            {
                return sizeValue.UnsupportedFontSize();
            }
            return FontSize.FromPointsClamped(twipValue.Value.ToPoints());
        }

        /// <summary>
        /// index must be between -3 and 3; anything outside throws IndexOutOfRangeException.
        /// </summary>
        private static FontSize ToAbsoluteSize(this FontSize self, int index)
        {
            var scalingFactor = AbsoluteScalingFactors[index + 3];
            return FontSize.FromPointsClamped(self.Points * scalingFactor);
        }

        /// <summary>
        /// The size is clamped first, so 0 acts as 1 and 9 as 7. A 12pt base with size 5 gives 12 ×
        /// 1.5 = 18pt.
        /// </summary>
        public static FontSize ToHtmlFontSize(this FontSize self, int fontSize)
        {
            fontSize = fontSize.Clamp(1, 7);
            var scalingFactor = HtmlFontScalingFactors[fontSize - 1];
            return FontSize.FromPointsClamped(self.Points * scalingFactor);
        }

        /// <summary>
        /// Strips the percent sign and scales the given size: 80% of 15pt gives 12pt.
        /// </summary>
        private static FontSize? ToPercentSize(this FontSize self, string value)
        {
            var percentValue = value.ParseValue(1);
            if (!percentValue.HasValue)
            {
                return value.InavlidFontSize();
            }
            return FontSize.FromPointsClamped(self.Points * percentValue.Value / 100.0);
        }

        /// <summary>
        /// ignoreSuffix is the length of the unit to strip. 1.5em on a 10pt parent gives 15pt.
        /// </summary>
        private static FontSize? ToRelativeSize(this FontSize self, string value, int ignoreSuffix)
        {
            var scalingFactor = value.ParseValue(ignoreSuffix);
            if (!scalingFactor.HasValue)
            {
                return value.InavlidFontSize();
            }
            return FontSize.FromPointsClamped(self.Points * scalingFactor.Value);
        }

        /// <summary>
        /// Returns null only when both font-style and font-weight are missing or blank. Otherwise
        /// it returns current with the italic and bold bits adjusted, leaving other flag bits
        /// alone. An unrecognised font-style keyword leaves italic unchanged.
        /// </summary>
        private static FontStyle? GetFontStyle(this Element self, FontStyle current)
        {
            var style = self.CssProperties.GetProperty(PropertyNames.FontStyle)?.Value;
            var weight = self.CssProperties.GetProperty(PropertyNames.FontWeight)?.Value;

            if (string.IsNullOrWhiteSpace(style) && string.IsNullOrWhiteSpace(weight))
            {
                return null;
            }

            if (!string.IsNullOrWhiteSpace(style))
            {
                style = style.Trim();
                if (style.Equals(CssKeywords.Normal, StringComparison.OrdinalIgnoreCase))
                {
                    current &= ~FontStyle.Italic;
                }
                else if (style.Equals(CssKeywords.Italic, StringComparison.OrdinalIgnoreCase))
                {
                    current |= FontStyle.Italic;
                }
                else if (style.StartsWith(CssKeywords.Oblique, StringComparison.OrdinalIgnoreCase))
                {
                    current |= FontStyle.Italic;
                }
            }
            if (!string.IsNullOrWhiteSpace(weight))
            {
                weight = weight.Trim();
                if (weight.Equals(CssKeywords.Bold, StringComparison.OrdinalIgnoreCase))
                {
                    current |= FontStyle.Bold;
                }
                else if (weight.Equals(CssKeywords.Normal, StringComparison.OrdinalIgnoreCase))
                {
                    current &= ~FontStyle.Bold;
                }
                else if (weight.Equals(CssKeywords.Bolder, StringComparison.OrdinalIgnoreCase))
                {
                    current |= FontStyle.Bold;
                }
                else if (weight.Equals(CssKeywords.Lighter, StringComparison.OrdinalIgnoreCase))
                {
                    current &= ~FontStyle.Bold;
                }
                else
                {
                    // Numeric weights use 600 as the threshold: 700 sets bold and 500 clears it.
                    // Text that doesn't parse counts as 400 and so clears bold.
                    var numericValue = weight.ParseValue(0) ?? 400;
                    current = (numericValue >= 600) ? current | FontStyle.Bold : current & ~FontStyle.Bold;
                }
            }
            return current;
        }

        /// <summary>
        /// Checks both text-decoration-style and text-decoration-line. The values are lowercased
        /// and searched by substring, so both "underline overline" and "UNDERLINE" count as
        /// underlined.
        /// </summary>
        private static Underline? GetUnderline(this Element self)
        {
            var texeDecorationStyle = self.CssProperties.GetProperty(PropertyNames.TextDecorationStyle)?.Value;
            var textDecorationLine = self.CssProperties.GetProperty(PropertyNames.TextDecorationLine)?.Value;
            if (string.IsNullOrWhiteSpace(texeDecorationStyle) && string.IsNullOrWhiteSpace(textDecorationLine))
            {
                return null; // Inherit
            }
            texeDecorationStyle = texeDecorationStyle?.Trim()?.ToLower() ?? string.Empty;
            textDecorationLine = textDecorationLine?.Trim()?.ToLower() ?? string.Empty;

            if (texeDecorationStyle.Contains(CssKeywords.Underline) || textDecorationLine.Contains(CssKeywords.Underline)) return Underline.Underlined;
            return null;
        }

        private static Color? GetColor(this Element self, string propertyName)
        {
            return self.CssProperties.GetProperty(propertyName)?.Value.ParseColor();
        }

        /// <summary>
        /// Strike-through and script each fall back to the current value when the element sets
        /// nothing. A new TextEffects is returned only if one of them changed.
        /// </summary>
        private static TextEffects? GetTextEffects(this Element self, TextEffects current)
        {
            var strikeTrough = self.GetStrikeTrough() ?? current.StrikeTrough;
            var script = self.GetScript() ?? current.Script;

            if (script == current.Script && strikeTrough == current.StrikeTrough)
            {
                return null;
            }
            return new TextEffects(strikeTrough, script);
        }

        /// <summary>
        /// Same pattern as GetUnderline: a line-through substring in either property turns
        /// strike-through on, and anything else gives null.
        /// </summary>
        private static StrikeTrough? GetStrikeTrough(this Element self)
        {
            var texeDecorationStyle = self.CssProperties.GetProperty(PropertyNames.TextDecorationStyle)?.Value;
            var textDecorationLine = self.CssProperties.GetProperty(PropertyNames.TextDecorationLine)?.Value;
            if (string.IsNullOrWhiteSpace(texeDecorationStyle) && string.IsNullOrWhiteSpace(textDecorationLine))
            {
                return null; // Inherit
            }
            texeDecorationStyle = texeDecorationStyle?.Trim()?.ToLower() ?? string.Empty;
            textDecorationLine = textDecorationLine?.Trim()?.ToLower() ?? string.Empty;

            if (texeDecorationStyle.Contains(CssKeywords.LineThrough) || textDecorationLine.Contains(CssKeywords.LineThrough)) return StrikeTrough.LineThrough;
            return null;
        }

        /// <summary>
        /// Only inline elements can change the script; other elements return null and keep the
        /// inherited one. The keywords map to the nearest of three states: top and text-top count
        /// as superscript, bottom and text-bottom as subscript, and middle as baseline. Others,
        /// such as lengths, give null.
        /// </summary>
        private static Script? GetScript(this Element self)
        {
            if (!(self is InlineElement))
            {
                return null; // Inherit
            }
            var script = self.CssProperties.GetProperty(PropertyNames.VerticalAlign)?.Value;

            if (string.IsNullOrWhiteSpace(script))
            {
                return null; // Inherit
            }
            script = script.Trim();
            if (script.Equals(CssKeywords.Super, StringComparison.OrdinalIgnoreCase)) return Script.Superscript;
            if (script.Equals(CssKeywords.Sub, StringComparison.OrdinalIgnoreCase)) return Script.Subscript;
            if (script.Equals(CssKeywords.Baseline, StringComparison.OrdinalIgnoreCase)) return Script.Baseline;
            if (script.Equals(CssKeywords.Middle, StringComparison.OrdinalIgnoreCase)) return Script.Baseline;
            if (script.Equals(CssKeywords.Top, StringComparison.OrdinalIgnoreCase)) return Script.Superscript;
            if (script.Equals(CssKeywords.TextTop, StringComparison.OrdinalIgnoreCase)) return Script.Superscript;
            if (script.Equals(CssKeywords.Bottom, StringComparison.OrdinalIgnoreCase)) return Script.Subscript;
            if (script.Equals(CssKeywords.TextBottom, StringComparison.OrdinalIgnoreCase)) return Script.Subscript;
            return null;
        }

        /// <summary>
        /// Builds the cell borders so that each shared edge is drawn once. Left and top are read
        /// only for the first column and first row, while right and bottom are read for every cell.
        /// A side with no usable border CSS (null from GetBorder) falls back to the table's border
        /// on an outer edge and to none inside. Border.None from GetBorder is kept as an explicit
        /// absence of a border.
        /// </summary>
        public static TableCellStyle GetTableCellStyle(this TableCellBase self)
        {
            Border left = Border.None;
            if (self.IsFirstColumn)
            {
                left = self.GetBorder(PropertyNames.BorderLeftWidth, PropertyNames.BorderLeftStyle, PropertyNames.BorderLeftColor);
                if (left == null)
                {
                    // The table may be null or may have no border on that side; both cases end in
                    // Border.None.
                    left = self.Table?.BorderLeft ?? Border.None;
                }
            }
            var right = self.GetBorder(PropertyNames.BorderRightWidth, PropertyNames.BorderRightStyle, PropertyNames.BorderRightColor);
            if (right == null)
            {
                right = (self.IsLastColumn ? self.Table?.BorderRight : null) ?? Border.None;
            }
            Border top = Border.None;
            if (self.IsFirstRow)
            {
                top = self.GetBorder(PropertyNames.BorderTopWidth, PropertyNames.BorderTopStyle, PropertyNames.BorderTopColor);
                if (top == null)
                {
                    top = self.Table?.BorderTop ?? Border.None;
                }
            }
            var bottom = self.GetBorder(PropertyNames.BorderBottomWidth, PropertyNames.BorderBottomStyle, PropertyNames.BorderBottomColor);
            if (bottom == null)
            {
                bottom = (self.IsLastRow ? self.Table?.BorderBottom : null) ?? Border.None;
            }

            // Only top, middle and bottom are recognised; anything else, including no value,
            // becomes Top. A missing background gives Color.Default.
            var valignment = self.GetVerticalAlignment() ?? VerticalAlignment.Top;
            var bgcolorValue = self.CssProperties.GetProperty(PropertyNames.BackgroundColor)?.Value;
            var bgcolor = bgcolorValue.ParseColor() ?? Color.Default;

            return new TableCellStyle(valignment, left, top, right, bottom, bgcolor);
        }

        /// <summary>
        /// Returns null when the width or the style can't be found, which callers read as not
        /// specified. Returns Border.None when the width is zero or the style isn't one of the
        /// drawn kinds. Each part tries the side property first and then the border-width,
        /// border-color or border-style shorthand. Every drawn style becomes a single line, keeping
        /// its width and colour.
        /// </summary>
        private static Border GetBorder(this Element self, string widthProperty, string styleProperty, string colorProperty)
        {
            var widthProp = self.CssProperties.GetProperty(widthProperty)?.Value;
            if (widthProp == null)
            {
                widthProp = self.CssProperties.GetProperty(PropertyNames.BorderWidth)?.Value;
            }
            var widthValue = widthProp;
            if (widthValue == null)
            {
                return null;
            }
            // initial counts as 1px. Other widths need an absolute unit, so a bare number or a
            // keyword such as thin gives null.
            var width = widthValue.Equals(CssKeywords.Initial) ? Twip.FromPixels(1) : widthValue.ToTwip();
            if (!width.HasValue)
            {
                return null;
            }
            // A zero width stops here, before the colour and style are read.
            if (width.Value.IsZero)
            {
                return Border.None;
            }

            var colorProp = self.CssProperties.GetProperty(colorProperty)?.Value;
            if (colorProp == null)
            {
                colorProp = self.CssProperties.GetProperty(PropertyNames.BorderColor)?.Value;
            }
            var colorValue = colorProp;
            // A missing or unparseable colour gives Color.Default, which the border CSS writer
            // leaves out.
            var color = colorValue.ParseColor() ?? Color.Default;

            var styleProp = self.CssProperties.GetProperty(styleProperty)?.Value;
            if (styleProp == null)
            {
                styleProp = self.CssProperties.GetProperty(PropertyNames.BorderStyle)?.Value;
            }
            var styleValue = styleProp;
            // With no style at all the result is null even when a width was set, so the caller's
            // fallback applies.
            if (string.IsNullOrEmpty(styleValue))
            {
                return null;
            }
            styleValue = styleValue.Trim();
            if (styleValue.Equals(CssKeywords.Solid, StringComparison.OrdinalIgnoreCase)) return new Border(width.Value, BorderStyle.Single, color);
            if (styleValue.Equals(CssKeywords.Double, StringComparison.OrdinalIgnoreCase)) return new Border(width.Value, BorderStyle.Single, color);
            if (styleValue.Equals(CssKeywords.Groove, StringComparison.OrdinalIgnoreCase)) return new Border(width.Value, BorderStyle.Single, color);
            if (styleValue.Equals(CssKeywords.Ridge, StringComparison.OrdinalIgnoreCase)) return new Border(width.Value, BorderStyle.Single, color);
            if (styleValue.Equals(CssKeywords.Inset, StringComparison.OrdinalIgnoreCase)) return new Border(width.Value, BorderStyle.Single, color);
            if (styleValue.Equals(CssKeywords.Outset, StringComparison.OrdinalIgnoreCase)) return new Border(width.Value, BorderStyle.Single, color);
            return Border.None;
        }

        /// <summary>
        /// Read from the cell itself only. Keywords match without regard to case, and others, such
        /// as baseline, give null.
        /// </summary>
        private static VerticalAlignment? GetVerticalAlignment(this Element self)
        {
            var valignment = self.CssProperties.GetProperty(PropertyNames.VerticalAlign)?.Value;


            if (string.IsNullOrWhiteSpace(valignment))
            {
                return null; // Inherit
            }
            valignment = valignment.Trim();
            if (valignment.Equals(CssKeywords.Top, StringComparison.OrdinalIgnoreCase)) return VerticalAlignment.Top;
            if (valignment.Equals(CssKeywords.Middle, StringComparison.OrdinalIgnoreCase)) return VerticalAlignment.Middle;
            if (valignment.Equals(CssKeywords.Bottom, StringComparison.OrdinalIgnoreCase)) return VerticalAlignment.Bottom;
            return null;
        }

        /// <summary>
        /// Stores the table's own borders, which can be null when unspecified. GetTableCellStyle
        /// reads them as the fallback for outer cell edges, so they need to be set before cell
        /// styles are built.
        /// </summary>
        public static void SetBorders(this Table self)
        {
            self.BorderLeft = self.GetBorder(PropertyNames.BorderLeftWidth, PropertyNames.BorderLeftStyle, PropertyNames.BorderLeftColor);
            self.BorderRight = self.GetBorder(PropertyNames.BorderRightWidth, PropertyNames.BorderRightStyle, PropertyNames.BorderRightColor);
            self.BorderTop = self.GetBorder(PropertyNames.BorderTopWidth, PropertyNames.BorderTopStyle, PropertyNames.BorderTopColor);
            self.BorderBottom = self.GetBorder(PropertyNames.BorderBottomWidth, PropertyNames.BorderBottomStyle, PropertyNames.BorderBottomColor);
        }

        /// <summary>
        /// Builds a TableColumnWidthCalculator for the table and the available width and returns
        /// its result.
        /// </summary>
        public static Twip[] GetTableColumnWidths(this IHtmlTableElement table, Twip availableWidth)
        {
            TableColumnWidthCalculator calculator = new TableColumnWidthCalculator(table, availableWidth);
            return calculator.CalculateColumnWidths();
        }

        #endregion

        /// <summary>
        /// Sets the first number from the element's start value, then the numbering style. A CSS
        /// list-style-type wins, and the type attribute is read only when no CSS value is present.
        /// An unrecognised value in either place leaves ListItemStyle as it was. The latin keywords
        /// are aliases for the alpha styles.
        /// </summary>
        public static void SetOrderedListProperties(this OrderedList self)
        {
            // The cast throws if the node is not an ordered list element.
            var element = (IHtmlOrderedListElement)self.Node.Element;
            self.CurrentListItemValue = element.Start;
            var listStyleType = self.CssProperties.GetProperty(PropertyNames.ListStyleType)?.Value;
            if (!string.IsNullOrWhiteSpace(listStyleType))
            {
                listStyleType = listStyleType.Trim();
                if (listStyleType.Equals(CssKeywords.Decimal, StringComparison.OrdinalIgnoreCase))
                {
                    self.ListItemStyle = OrderedListStyle.Decimal;
                    return;
                }
                if (listStyleType.Equals(CssKeywords.LowerAlpha, StringComparison.OrdinalIgnoreCase))
                {
                    self.ListItemStyle = OrderedListStyle.LowerAlpha;
                    return;
                }
                if (listStyleType.Equals(CssKeywords.LowerLatin, StringComparison.OrdinalIgnoreCase))
                {
                    self.ListItemStyle = OrderedListStyle.LowerAlpha;
                    return;
                }
                if (listStyleType.Equals(CssKeywords.UpperAlpha, StringComparison.OrdinalIgnoreCase))
                {
                    self.ListItemStyle = OrderedListStyle.UpperAlpha;
                    return;
                }
                if (listStyleType.Equals(CssKeywords.UpperLatin, StringComparison.OrdinalIgnoreCase))
                {
                    self.ListItemStyle = OrderedListStyle.UpperAlpha;
                    return;
                }
                if (listStyleType.Equals(CssKeywords.LowerRoman, StringComparison.OrdinalIgnoreCase))

                {
                    self.ListItemStyle = OrderedListStyle.LowerRoman;
                    return;
                }
                if (listStyleType.Equals(CssKeywords.UpperRoman, StringComparison.OrdinalIgnoreCase))
                {
                    self.ListItemStyle = OrderedListStyle.UpperRoman;
                    return;
                }
                if (listStyleType.Equals(CssKeywords.DecimalLeadingZero, StringComparison.OrdinalIgnoreCase))
                {
                    self.ListItemStyle = OrderedListStyle.DecimalLeadingZero;
                    return;
                }
            }
            else
            {
                // Attribute values are compared with case kept, because a and A, and i and I,
                // select different styles.
                var typeAttribute = ((IElement)self.Node.Element).GetAttribute(AttributeNames.Type);
                if (!string.IsNullOrWhiteSpace(typeAttribute))
                {
                    typeAttribute = typeAttribute.Trim();
                    if (typeAttribute == "1")
                    {
                        self.ListItemStyle = OrderedListStyle.Decimal;
                        return;
                    }
                    if (typeAttribute == "a")
                    {
                        self.ListItemStyle = OrderedListStyle.LowerAlpha;
                        return;
                    }
                    if (typeAttribute == "A")
                    {
                        self.ListItemStyle = OrderedListStyle.UpperAlpha;
                        return;
                    }
                    if (typeAttribute == "i")
                    {
                        self.ListItemStyle = OrderedListStyle.LowerRoman;
                        return;
                    }
                    if (typeAttribute == "I")
                    {
                        self.ListItemStyle = OrderedListStyle.UpperRoman;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The discarded cast checks that the node is an unordered list element and throws if it
        /// isn't. Disc, square and circle each set a marker character followed by a tab. Other or
        /// missing values leave ListItemText unchanged.
        /// </summary>
        public static void SetUnorderedListProperties(this UnorderedList self)
        {
            _ = (IHtmlUnorderedListElement)self.Node.Element;
            var listStyleType = self.CssProperties.GetProperty(PropertyNames.ListStyleType)?.Value;
            if (!string.IsNullOrWhiteSpace(listStyleType))
            {
                listStyleType = listStyleType.Trim();
                if (listStyleType.Equals(CssKeywords.Disc, StringComparison.OrdinalIgnoreCase))
                {
                    self.ListItemText = "\x2022\t";
                    return;
                }
                if (listStyleType.Equals(CssKeywords.Square, StringComparison.OrdinalIgnoreCase))
                {
                    self.ListItemText = "\x25AA\t";
                    return;
                }
                if (listStyleType.Equals(CssKeywords.Circle, StringComparison.OrdinalIgnoreCase))
                {
                    self.ListItemText = "\x25E6\t";
                    return;
                }
                // But we do not (yet) support custom icons
            }
        }

        /// <summary>
        /// Draws the rule as the top border of a cell. The thickness is the sum of the top and
        /// bottom border widths, at least 1px, and the colour comes from the top border, then the
        /// bottom one, then Color.Default. For example, 1px top and 2px bottom give a 3px line, and
        /// no borders at all give 1px.
        /// </summary>
        public static TableCellStyle GetTableCellStyle(this HorizontalLine self)
        {
            var top = self.GetBorder(PropertyNames.BorderTopWidth, PropertyNames.BorderTopStyle, PropertyNames.BorderTopColor);
            var bottom = self.GetBorder(PropertyNames.BorderBottomWidth, PropertyNames.BorderBottomStyle, PropertyNames.BorderBottomColor);

            var thickness = (top?.Width ?? Twip.Zero) + (bottom?.Width ?? Twip.Zero);
            thickness = thickness.AtLeast(Twip.FromPixels(1));
            var color = top?.Color ?? bottom?.Color ?? Color.Default;

            return new TableCellStyle(VerticalAlignment.Top, Border.None, new Border(thickness, color), Border.None, Border.None);
        }
        #endregion

        #region CSS value to CLR value extensions
        /// <summary>
        /// Cuts skipAtEnd characters off the end and parses the rest as a float in the invariant
        /// culture. So 12.5pt with 2 gives 12.5, and a comma as the decimal mark fails. A string no
        /// longer than the suffix, such as px alone, gives null.
        /// </summary>
        private static double? ParseValue(this string value, int skipAtEnd)
        {
            if (value.Length <= skipAtEnd)
            {
                return null;
            }
            var numericPart = value.Substring(0, value.Length - skipAtEnd);
            if (double.TryParse(numericPart.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Accepts absolute units only; em, percent and bare numbers give null.
        /// </summary>
        private static Twip? ToTwip(this string value, Func<Twip?> initialValue = null)
        {
            return value.ToTwipWorker(false, FontSize.Default, false, false, Twip.Zero, initialValue);
        }

        /// <summary>
        /// Also accepts a percent of total and reads a bare number as pixels.
        /// </summary>
        public static Twip? ToTwipTableColWidth(this string value, Twip total, Func<Twip?> initialValue = null)
        {
            return value.ToTwipWorker(false, FontSize.Default, true, true, total, initialValue);
        }

        /// <summary>
        /// Also accepts em, scaled by fontSize.
        /// </summary>
        private static Twip? ToTwipRelative(this string value, FontSize fontSize, Func<Twip?> initialValue = null)
        {
            return value.ToTwipWorker(true, fontSize, false, false, Twip.Zero, initialValue);
        }

        /// <summary>
        /// Also accepts a percent of total.
        /// </summary>
        public static Twip? ToTwipPercent(this string value, Twip total, Func<Twip?> initialValue = null)
        {
            return value.ToTwipWorker(false, FontSize.Default, true, false, total, initialValue);
        }

        /// <summary>
        /// Tests run in this order: the literal 0, the absolute units, initial, then em, percent
        /// and bare numbers as the flags allow. Suffixes are matched without regard to case. Each
        /// unit branch returns directly, so 12xpt gives null without any other form being tried.
        /// </summary>
        private static Twip? ToTwipWorker(this string value, bool allowRelative, FontSize fontSize, bool allowPercent, bool assumeAbsolueIsPixels, Twip total, Func<Twip?> initialValue = null)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null; // Inherit
            }
            value = value.Trim();
            if (value.Length == 0)
            {
                return null; // Inherit
            }
            // Only the single character 0 is accepted without a unit; 0.0 or 00 go on to the unit
            // tests.
            if (value.Length == 1 && value[0] == '0')
            {
                return Twip.Zero;
            }
            if (value.EndsWith(UnitNames.Pt, StringComparison.OrdinalIgnoreCase))
            {
                var lengthValue = value.ParseValue(2);
                if (!lengthValue.HasValue)
                {
                    return value.InavlidLength();
                }
                return Twip.FromPoints(lengthValue.Value);
            }
            if (value.EndsWith(UnitNames.Px, StringComparison.OrdinalIgnoreCase))
            {
                var lengthValue = value.ParseValue(2);
                if (!lengthValue.HasValue)
                {
                    return value.InavlidLength();
                }
                return Twip.FromPixels(lengthValue.Value);
            }
            if (value.EndsWith(UnitNames.Mm, StringComparison.OrdinalIgnoreCase))
            {
                var lengthValue = value.ParseValue(2);
                if (!lengthValue.HasValue)
                {
                    return value.InavlidLength();
                }
                return Twip.FromMillimeters(lengthValue.Value);
            }
            if (value.EndsWith(UnitNames.Cm, StringComparison.OrdinalIgnoreCase))
            {
                var lengthValue = value.ParseValue(2);
                if (!lengthValue.HasValue)
                {
                    return value.InavlidLength();
                }
                return Twip.FromMillimeters(lengthValue.Value * 10);
            }
            if (value.EndsWith(UnitNames.In, StringComparison.OrdinalIgnoreCase))
            {
                var lengthValue = value.ParseValue(2);
                if (!lengthValue.HasValue)
                {
                    return value.InavlidLength();
                }
                return Twip.FromInches(lengthValue.Value);
            }
            if (value.EndsWith(UnitNames.Pc, StringComparison.OrdinalIgnoreCase))
            {
                var lengthValue = value.ParseValue(2);
                if (!lengthValue.HasValue)
                {
                    return value.InavlidLength();
                }
                return Twip.FromPoints(lengthValue.Value * 12);
            }
            // initial uses the caller's default when one is given. Otherwise it falls through and,
            // having no unit, ends as null.
            if (value.Equals(CssKeywords.Initial, StringComparison.OrdinalIgnoreCase))
            {
                if (initialValue != null)
                {
                    return initialValue();
                }
            }
            if (allowRelative && value.EndsWith(UnitNames.Em, StringComparison.OrdinalIgnoreCase))
            {
                var scalingFactor = value.ParseValue(2);
                if (!scalingFactor.HasValue)
                {
                    return value.InavlidLength();
                }
                // em goes through pixels: 2em with a 12px font gives 24px.
                return Twip.FromPixels(fontSize.Pixels * scalingFactor.Value);
            }
            if (allowPercent && value.EndsWith(UnitNames.Percent, StringComparison.OrdinalIgnoreCase))
            {
                var percentValue = value.ParseValue(UnitNames.Percent.Length);
                if (!percentValue.HasValue)
                {
                    return value.InavlidLength();
                }
                // Percent goes through pixels: 25% of a 600px total gives 150px.
                return Twip.FromPixels(total.ToPixels() * percentValue.Value / 100.0);
            }
            if (assumeAbsolueIsPixels)
            {
                var pixelValue = value.ParseValue(0);
                if (pixelValue.HasValue)
                {
                    return Twip.FromPixels(pixelValue.Value);
                }
            }
            return value.UnsupportedLength();
        }

        /// <summary>
        /// Returns null for a missing, blank, inherit or unparseable value, which callers read as
        /// keeping the current colour, and Color.Default for initial. inherit and initial are
        /// compared with case kept; colour names are matched without regard to case.
        /// </summary>
        public static Color? ParseColor(this string value)
        {
            if (value == null)
            {
                return null;
            }
            value = value.Trim();
            if (value.Length == 0)
            {
                return null; // Inherit;
            }
            if (value.Equals(CssKeywords.Inherit))
            {
                return null; // Inherit;
            }
            if (value.Equals(CssKeywords.Initial))
            {
                return Color.Default;
            }
            // Values of 4 or 7 characters go to FromHex, and its format or overflow errors give
            // null. Other lengths fall through to the name lookup below and so also end as null.
            if (value.StartsWith("#"))
            {
                try
                {
                    if (value.Length == 7 || value.Length == 4)
                    {
                        return Color.FromHex(value);
                    }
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
            int skipAtEnd;
            // rgba is tested before rgb because it starts with it. skipAtEnd is reused as the
            // number of components expected: 4 for rgba and 3 for rgb.
            if (value.StartsWith(FunctionNames.Rgba, StringComparison.OrdinalIgnoreCase))
            {
                value = value.Substring(4);
                // Drops the first four characters, leaving the bracketed component list for the
                // split below.
                skipAtEnd = 4;
            }
            else if (value.StartsWith(FunctionNames.Rgb, StringComparison.OrdinalIgnoreCase))
            {
                value = value.Substring(3);
                skipAtEnd = 3;
            }
            else
            {
                // Anything else is looked up as a colour name.
                if (NamedColorMap.TryGetValue(value, out var result))
                {
                    return result;
                }
                return value.InavlidColor();
            }

            // Brackets and commas become spaces, so rgb(255, 0, 0) splits into three parts.
            value = value.Replace('(', ' ').Replace(')', ' ').Replace(',', ' ').Trim();
            var parts = value.Split(' ').Where(e => e.Length > 0).ToArray();
            if (parts.Length != skipAtEnd)
            {
                return value.InavlidColor();
            }
            // Each channel must be a whole number from 0 to 255; percentages or 256 fail the byte
            // parse.
            if (!byte.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out var red))
            {
                return value.InavlidColor();
            }
            if (!byte.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out var green))
            {
                return value.InavlidColor();
            }
            if (!byte.TryParse(parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out var blue))
            {
                return value.InavlidColor();
            }
            byte alpha = 255;
            if (skipAtEnd > 3)
            {
                if (!double.TryParse(parts[3], NumberStyles.Float, CultureInfo.InvariantCulture, out var doubleAlpha))
                {
                    return value.InavlidColor();
                }
                // Alpha is a fraction scaled to 0..255 and clamped at both ends: 0.2 gives 51, 2
                // gives 255 and -1 gives 0.
                alpha = (byte)((int)(doubleAlpha * 255.0).Clamp(0.0, 255.0).Round()).Clamp(0, 255);
            }
            return Color.FromArgb(alpha, red, green, blue);
        }

        /// <summary>
        /// Keys are colour names with their RGB values. The case-insensitive comparer makes Red and
        /// RED resolve the same way.
        /// </summary>
        private static IReadOnlyDictionary<string, Color> CreateColorMap()
        {
            return new Dictionary<string, Color>(System.StringComparer.OrdinalIgnoreCase)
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
                { "yellowgreen", Color.FromRgb(154, 205, 50) }, };

        }

        /// <summary>
        /// Walks from the element up through Parent and returns the first non-null value. An empty
        /// string counts as found and stops the walk. Presentational hints are not consulted.
        /// </summary>
        private static string GetInheritableProperty(this Element self, string propertyName)
        {
            while (self != null)
            {
                var value = self.CssProperties.GetProperty(propertyName)?.Value;
                if (value != null)
                {
                    return value;
                }
                self = self.Parent;
            }
            return null;
        }

        /// <summary>
        /// At each level the CSS value comes before the presentational hint, and both come before
        /// any ancestor, so an element's own hint beats a parent's CSS.
        /// </summary>
        private static string GetInheritablePropertyWithHint(this Element self, string propertyName)
        {
            while (self != null)
            {
                var value = self.CssProperties.GetProperty(propertyName)?.Value;
                if (value != null)
                {
                    return value;
                }
                value = self.GetPresentationalHintValue(propertyName);
                if (value != null)
                {
                    return value;
                }
                self = self.Parent;
            }
            return null;
        }

        #region Invalid convert-operation debugging info
        /// <summary>
        /// Each helper in this group returns null of the caller's return type, so every failure
        /// branch is a single return expression that callers read as no value.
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

        /// <summary>
        /// Length failures yield null, which GetSpacing turns into zero and other callers treat as
        /// unset.
        /// </summary>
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

        /// <summary>
        /// Line-height failures yield null, so the paragraph keeps its current spacing.
        /// </summary>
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
        #endregion

        #endregion

        #region Style Sheet generation

        /// <summary>
        /// Produces a class rule with one tab-indented declaration per line, for example .p1 {,
        /// then a tab and margin-left: 10px; on its own line, and so on, closed by }. className is
        /// inserted as given.
        /// </summary>
        public static string CreateCssRule(this ParagraphStyle paragraphStyle, string className)
        {
            var result = new StringBuilder();
            result.Append("." + className);
            result.Append(" {\n");
            paragraphStyle.EmitCssProperties(result, true);
            result.Append("}\n");
            return result.ToString();
        }

        /// <summary>
        /// All four box values and the first-line indent are written in px. Alignment and direction
        /// are written only when they are one of the known enum values.
        /// </summary>
        private static void EmitCssProperties(this ParagraphStyle paragraphStyle, StringBuilder source, bool format)
        {
            source.AddCssProperty(PropertyNames.MarginLeft, paragraphStyle.LeftIndent, format);
            source.AddCssProperty(PropertyNames.MarginRight, paragraphStyle.RightIndent, format);
            source.AddCssProperty(PropertyNames.MarginTop, paragraphStyle.SpacingBefore, format);
            source.AddCssProperty(PropertyNames.MarginBottom, paragraphStyle.SpacingAfter, format);
            source.AddCssProperty(PropertyNames.TextIndent, paragraphStyle.FirstLineIndent, format);
            source.AddCssProperty(PropertyNames.TextAlign, paragraphStyle.Alignment, format);
            source.AddCssProperty(PropertyNames.Direction, paragraphStyle.Direction, format);
            source.AddCssProperty(PropertyNames.LineHeight, paragraphStyle.LineSpacing, format);
        }

        /// <summary>
        /// Same layout as the paragraph rule, filled from the character style.
        /// </summary>
        public static string CreateCssRule(this CharacterStyle characterStyle, string className)
        {
            var result = new StringBuilder();
            result.Append("." + className);
            result.Append(" {\n");
            characterStyle.EmitCssProperties(result, true);
            result.Append("}\n");
            return result.ToString();
        }

        /// <summary>
        /// Unformatted declarations run together as name: value;name: value; with no tabs or
        /// newlines, for use inline.
        /// </summary>
        public static string CreateEmbeddedStyle(this CharacterStyle characterStyle)
        {
            var result = new StringBuilder();
            characterStyle.EmitCssProperties(result, false);
            return result.ToString();
        }

        /// <summary>
        /// Italic and bold are always written, as normal when the bit is clear. Font size is
        /// divided by 1.5 for scripted text, undoing the import scaling. The four combinations of
        /// underline and strike-through map to a single text-decoration value.
        /// </summary>
        private static void EmitCssProperties(this CharacterStyle characterStyle, StringBuilder source, bool format)
        {
            source.AddCssProperty(PropertyNames.FontFamily, characterStyle.FontFamily, format);
            source.AddCssProperty(PropertyNames.FontSize, characterStyle.FontSize, characterStyle.Effects.Script != Script.Baseline, format);
            source.AddCssProperty(PropertyNames.FontStyle, ((characterStyle.FontStyle & FontStyle.Italic) == 0) ? CssKeywords.Normal : CssKeywords.Italic, format);
            source.AddCssProperty(PropertyNames.FontWeight, ((characterStyle.FontStyle & FontStyle.Bold) == 0) ? CssKeywords.Normal : CssKeywords.Bold, format);

            if (characterStyle.Underline == Underline.None)
            {
                if (characterStyle.Effects.StrikeTrough == StrikeTrough.None)
                {
                    source.AddCssProperty(PropertyNames.TextDecoration, CssKeywords.None, format);
                }
                else
                {
                    source.AddCssProperty(PropertyNames.TextDecoration, CssKeywords.LineThrough, format);
                }
            }
            else
            {
                if (characterStyle.Effects.StrikeTrough == StrikeTrough.None)
                {
                    source.AddCssProperty(PropertyNames.TextDecoration, CssKeywords.Underline, format);
                }
                else
                {
                    source.AddCssProperty(PropertyNames.TextDecoration, CssKeywords.Underline + " " + CssKeywords.LineThrough, format);
                }
            }
            source.AddCssProperty(PropertyNames.VerticalAlign, characterStyle.Effects.Script, format);
            source.AddCssProperty(PropertyNames.Color, characterStyle.Color, format);
            source.AddCssProperty(PropertyNames.BackgroundColor, characterStyle.Background, format);
        }

        /// <summary>
        /// Same layout as the other rules, filled from the table style.
        /// </summary>
        public static string CreateCssRule(this TableStyle tableStyle, string className)
        {
            var result = new StringBuilder();
            result.Append("." + className);
            result.Append(" {\n");
            tableStyle.EmitCssProperties(result, true);
            result.Append("}\n");
            return result.ToString();
        }

        /// <summary>
        /// Writes only the table margins and direction; borders are written per cell.
        /// </summary>
        private static void EmitCssProperties(this TableStyle tableStyle, StringBuilder source, bool format)
        {
            source.AddCssProperty(PropertyNames.MarginLeft, tableStyle.LeftIndent, format);
            source.AddCssProperty(PropertyNames.MarginRight, tableStyle.RightIndent, format);
            source.AddCssProperty(PropertyNames.MarginTop, tableStyle.SpacingBefore, format);
            source.AddCssProperty(PropertyNames.MarginBottom, tableStyle.SpacingAfter, format);
            source.AddCssProperty(PropertyNames.Direction, tableStyle.Direction, format);
        }

        public static string CreateCssRule(this TableCellStyle tableCellStyle, string className)
        {
            var result = new StringBuilder();
            result.Append("." + className);
            result.Append(" {\n");
            tableCellStyle.EmitCssProperties(result, true);
            result.Append("}\n");
            return result.ToString();
        }

        /// <summary>
        /// Writes four per-side declarations when the style has explicit borders, otherwise the
        /// border shorthand, which writes nothing when the Border is null. Background and
        /// vertical-align are written in both cases.
        /// </summary>
        private static void EmitCssProperties(this TableCellStyle tableCellStyle, StringBuilder source, bool format)
        {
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
        /// The base writer that the other overloads end in. With format it writes a tab, then name:
        /// value; and a newline; without it, just name: value;. The value is not escaped.
        /// </summary>
        private static void AddCssProperty(this StringBuilder self, string name, string value, bool format = true)
        {
            if (format)
            {
                self.Append('\t');
            }
            self.Append(name);
            self.Append(": ");
            self.Append(value);
            self.Append(";");
            if (format)
            {
                self.Append("\n");
            }
        }

        /// <summary>
        /// Invariant culture, so 10.5 is written as 10.5pt whatever the thread culture.
        /// </summary>
        private static void AddCssPtProperty(this StringBuilder self, string name, double value, bool format = true)
        {
            var valueText = string.Format(CultureInfo.InvariantCulture, "{0}pt", value);
            AddCssProperty(self, name, valueText, format);
        }

        private static void AddCssPxProperty(this StringBuilder self, string name, double value, bool format = true)
        {
            var valueText = string.Format(CultureInfo.InvariantCulture, "{0}px", value);
            AddCssProperty(self, name, valueText, format);
        }

        /// <summary>
        /// Color.Default is written as inherit, and any other colour as rgba with alpha as a
        /// fraction, so alpha 51 becomes 0.2 and 255 becomes 1.
        /// </summary>
        private static void AddCssProperty(this StringBuilder self, string name, Color value, bool format = true)
        {
            string valueText;
            if (value.IsDefault)
            {
                valueText = CssKeywords.Inherit;
            }
            else
            {
                valueText = FunctionNames.Rgba + string.Format(CultureInfo.InvariantCulture, "({0},{1},{2},{3})", value.Red, value.Green, value.Blue, value.Alpha / 255.0);
            }
            AddCssProperty(self, name, valueText, format);
        }

        /// <summary>
        /// Lengths are written in px.
        /// </summary>
        private static void AddCssProperty(this StringBuilder self, string name, Twip value, bool format = true)
        {
            AddCssPxProperty(self, name, value.ToPixels(), format);
        }

        /// <summary>
        /// Unknown enum values write nothing.
        /// </summary>
        private static void AddCssProperty(this StringBuilder self, string name, ParagraphAlignment value, bool format = true)
        {
            switch (value)
            {
                case ParagraphAlignment.Left: AddCssProperty(self, name, CssKeywords.Left, format); break;
                case ParagraphAlignment.Center: AddCssProperty(self, name, CssKeywords.Center, format); break;
                case ParagraphAlignment.Right: AddCssProperty(self, name, CssKeywords.Right, format); break;
                case ParagraphAlignment.Justify: AddCssProperty(self, name, CssKeywords.Justify, format); break;
                default: break;
            }
        }

        private static void AddCssProperty(this StringBuilder self, string name, Direction value, bool format = true)
        {
            switch (value)
            {
                case Direction.LeftToRight: AddCssProperty(self, name, CssKeywords.Ltr, format); break;
                case Direction.RightToLeft: AddCssProperty(self, name, CssKeywords.Rtl, format); break;
                default: break;
            }
        }

        /// <summary>
        /// Written as a unitless multiplier, which GetLineHeight reads back unchanged; 1.5 gives
        /// line-height: 1.5;.
        /// </summary>
        private static void AddCssProperty(this StringBuilder self, string name, LineSpacing value, bool format = true)
        {
            var valueText = string.Format(CultureInfo.InvariantCulture, "{0}", value.Lines);
            AddCssProperty(self, name, valueText, format);
        }

        /// <summary>
        /// Every name is put in quotes, and a generic family is always added last. On import, only
        /// the unquoted last entry is read as a generic family keyword.
        /// </summary>
        private static void AddCssProperty(this StringBuilder self, string name, FontFamily value, bool format = true)
        {
            var valueText = new StringBuilder();
            // Empty primary and secondary names are skipped, and a separator is added only after
            // text already written.
            if (!string.IsNullOrEmpty(value.PrimaryFont))
            {
                valueText.AppendFormat("\"{0}\"", value.PrimaryFont);
            }
            foreach (var font in value.SecondaryFonts)
            {
                if (!string.IsNullOrEmpty(font))
                {
                    if (valueText.Length != 0)
                    {
                        valueText.Append(", ");
                    }
                    valueText.AppendFormat("\"{0}\"", font);
                }
            }

            if (valueText.Length != 0)
            {
                valueText.Append(", ");
            }
            // Unknown generic values fall back to system-ui, as System does.
            switch (value.GenericFont)
            {
                case GenericFont.System: valueText.Append("system-ui"); break;
                case GenericFont.Serif: valueText.Append(CssKeywords.Serif); break;
                case GenericFont.SansSerif: valueText.Append(CssKeywords.SansSerif); break;
                case GenericFont.Monospaced: valueText.Append(CssKeywords.Monospace); break;
                default: valueText.Append("system-ui"); break;
            }

            AddCssProperty(self, name, valueText.ToString(), format);
        }

        /// <summary>
        /// Divides by 1.5 for scripted text, so a stored 15pt superscript is written as 10pt.
        /// </summary>
        private static void AddCssProperty(this StringBuilder self, string name, FontSize value, bool isSubOrSuperScript, bool format = true)
        {
            var scale = isSubOrSuperScript ? SubScriptScaleFactor : 1.0;
            AddCssPtProperty(self, name, value.Points / scale, format);
        }

        /// <summary>
        /// Unknown values are written as baseline.
        /// </summary>
        private static void AddCssProperty(this StringBuilder self, string name, Script value, bool format = true)
        {
            switch (value)
            {
                case Script.Baseline: AddCssProperty(self, name, CssKeywords.Baseline, format); break;
                case Script.Superscript: AddCssProperty(self, name, CssKeywords.Super, format); break;
                case Script.Subscript: AddCssProperty(self, name, CssKeywords.Sub, format); break;
                default: AddCssProperty(self, name, CssKeywords.Baseline, format); break;
            }
        }

        /// <summary>
        /// Writes the width in px, then none or solid, then the colour; every style other than None
        /// is written as solid. A default colour leaves the third part empty, giving for example
        /// 1px solid followed by a trailing space.
        /// </summary>
        private static void AddCssProperty(this StringBuilder self, string name, Border value, bool format = true)
        {
            if (value == null)
            {
                return;
            }

            var color = value.Color;
            var valueText0 = string.Format(CultureInfo.InvariantCulture, "{0}px", value.Width.ToPixels());
            var valueText1 = value.Style == BorderStyle.None ? CssKeywords.None : CssKeywords.Solid;
            var valueText2 = color.IsDefault ? string.Empty : FunctionNames.Rgba + string.Format(CultureInfo.InvariantCulture, "({0},{1},{2},{3})", color.Red, color.Green, color.Blue, color.Alpha / 255.0);
            AddCssProperty(self, name, valueText0 + " " + valueText1 + " " + valueText2, format);
        }

        /// <summary>
        /// Unknown values are written as top.
        /// </summary>
        private static void AddCssProperty(this StringBuilder self, string name, VerticalAlignment value, bool format = true)
        {
            switch (value)
            {
                case VerticalAlignment.Top: AddCssProperty(self, name, CssKeywords.Top, format); break;
                case VerticalAlignment.Middle: AddCssProperty(self, name, CssKeywords.Middle, format); break;
                case VerticalAlignment.Bottom: AddCssProperty(self, name, CssKeywords.Bottom, format); break;
                default: AddCssProperty(self, name, CssKeywords.Top, format); break;
            }
        }

        /// <summary>
        /// Builds an inline style for a list paragraph. A negative first-line indent is written as
        /// 0. The start-side indent moves from margin to padding: the margin on that side is set to
        /// 0, the padding on that side to the paragraph indent in px, and the padding on the other
        /// side to 0.
        /// </summary>
        public static string GetListStyle(this IListParagraph paragraph)
        {
            var result = new StringBuilder();

            double firstLineIndent = paragraph.ParagraphStyle.FirstLineIndent.IsNegative ? 0 : paragraph.ParagraphStyle.FirstLineIndent.ToPixels();
            result.AddCssPxProperty(PropertyNames.TextIndent, firstLineIndent, false);

            if (paragraph.ParagraphStyle.Direction == Direction.RightToLeft)
            {
                result.AddCssProperty(PropertyNames.MarginRight, "0", false);
                result.AddCssPxProperty(PropertyNames.PaddingRight, paragraph.ParagraphStyle.RightIndent.ToPixels(), false);
                result.AddCssPxProperty(PropertyNames.PaddingLeft, 0, false);
            }
            else
            {
                result.AddCssProperty(PropertyNames.MarginLeft, "0", false);
                result.AddCssPxProperty(PropertyNames.PaddingLeft, paragraph.ParagraphStyle.LeftIndent.ToPixels(), false);
                result.AddCssPxProperty(PropertyNames.PaddingRight, 0, false);
            }

            if (paragraph.ListItem is UnorderedListItem unorderedListItem)
            {
                // The marker is trimmed, so one with a trailing tab still matches. Markers without
                // a CSS keyword of their own fall back to square, and unknown markers add no
                // list-style-type.
                var bullet = (unorderedListItem.Text ?? string.Empty).Trim();
                if (bullet == "•")
                {
                    result.AddCssProperty(PropertyNames.ListStyleType, CssKeywords.Disc);
                }
                else if (bullet == "▪")
                {
                    result.AddCssProperty(PropertyNames.ListStyleType, CssKeywords.Square);
                }
                else if (bullet == "◦")
                {
                    result.AddCssProperty(PropertyNames.ListStyleType, CssKeywords.Circle);
                }
                else if (bullet == "▫")
                {
                    result.AddCssProperty(PropertyNames.ListStyleType, CssKeywords.Square); // Small variant - no such style in HTML
                }
                else if (bullet == "■")
                {
                    result.AddCssProperty(PropertyNames.ListStyleType, CssKeywords.Square); // Solid variant - no such style in HTML
                }
                else if (bullet == "□")
                {
                    result.AddCssProperty(PropertyNames.ListStyleType, CssKeywords.Square); // Outline variant - no such style in HTML
                }
            }

            // Uses the font size of the marker text, not the paragraph's, with the same script
            // scaling as character styles.
            result.AddCssProperty(PropertyNames.FontSize, paragraph.ListItemText.CharacterStyle.FontSize, paragraph.ListItemText.CharacterStyle.Effects.Script != Script.Baseline, false);
            return result.ToString();
        }
        #endregion

        #region Misc. extensions
        /// <summary>
        /// null gives und and an empty string gives zxx; anything else is returned unchanged,
        /// without checking that it is a valid tag.
        /// </summary>
        public static string ToIetfTag(this string self)
        {
            if (self == null)
            {
                return UndeterminedLanguageValue;
            }
            if (self.Length == 0)
            {
                return NoLanguageValue;
            }
            return self;
        }

        /// <summary>
        /// Maps paragraph alignment to a placement alignment; values other than the four known ones
        /// default to Left.
        /// </summary>
        public static HorizontalAlignment ToHorizontalAlignment(this ParagraphAlignment value)
        {
            switch (value)
            {
                case ParagraphAlignment.Left: return HorizontalAlignment.Left;
                case ParagraphAlignment.Center: return HorizontalAlignment.Center;
                case ParagraphAlignment.Right: return HorizontalAlignment.Right;
                case ParagraphAlignment.Justify: return HorizontalAlignment.Left; // We do not have an alignemt intent that will be interpreted during placement of text in a shape, just intent during text flow in a document.
                default: return HorizontalAlignment.Left;
            }
        }
        #endregion
    }
}
