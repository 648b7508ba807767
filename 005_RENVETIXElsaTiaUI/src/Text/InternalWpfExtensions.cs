/*
 * Converts text attributes between the ElsaTia document model and WPF flow-document types, in both
 * directions: alignment, direction, colour, font style, weight, size and family, underline,
 * strikethrough, script, language, list markers, borders, hyperlink targets, margins and padding.
 * The "To" methods build WPF values from model values. The "From" methods read WPF values or
 * elements back into the model, and several of them walk up the element parent chain to pick up
 * values set on an ancestor. The hyperlink helpers rewrite local references to carry the same
 * "Run_" prefix that RunIdToName puts on run names, and undo it on the way back. The margin and
 * padding helpers replace auto (NaN or infinite) sides with defaults worked out through
 * ListMarkerSourceInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using Elsatia = RENVETIX.ElsaTia;
using Color = RENVETIX.ElsaTia.Common.Text.DocumentModel.Color;
using Direction = RENVETIX.ElsaTia.Common.Text.DocumentModel.Direction;
using ParagraphAlignment = RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphAlignment;

namespace RENVETIX.ElsaTia.UI.Text {
    internal static class InternalWpfExtensions {
        /// <summary>
        /// Prefix for element names built from run ids by RunIdToName.
        /// </summary>
        private const string RunNamePrefix = "Run_";

        /// <summary>
        /// The run prefix as it appears in a local navigate URI, for example "#Run_".
        /// </summary>
        private const string NavigateUriRunNamePrefix = "#" + RunNamePrefix;

        /// <summary>
        /// The model's Default_Left and Right are read relative to the text direction, so in
        /// right-to-left text they swap physical sides. For example, Right with Default_RightToLeft
        /// gives TextAlignment.Left. Fit becomes Justify, and any unknown value falls back to Left.
        /// </summary>
        public static TextAlignment ToTextAlignment(this ParagraphAlignment value, Direction direction) {
            switch (value) {
                case ParagraphAlignment.Default_Left: return direction == Direction.Default_LeftToRight ? TextAlignment.Left : TextAlignment.Right;
                case ParagraphAlignment.Center: return TextAlignment.Center;
                case ParagraphAlignment.Right: return direction == Direction.Default_LeftToRight ? TextAlignment.Right : TextAlignment.Left;
                case ParagraphAlignment.Fit: return TextAlignment.Justify;
                default: return TextAlignment.Left;
            }
        }

        /// <summary>
        /// Inverse of ToTextAlignment, so a value survives a round trip. For example,
        /// TextAlignment.Left in a RightToLeft flow maps back to Right. Unknown values fall back to
        /// Default_Left.
        /// </summary>
        public static ParagraphAlignment FromTextAlignment(this TextAlignment value, FlowDirection direction) {
            switch (value) {
                case TextAlignment.Left: return direction == FlowDirection.LeftToRight ? ParagraphAlignment.Default_Left : ParagraphAlignment.Right;
                case TextAlignment.Right: return direction == FlowDirection.LeftToRight ? ParagraphAlignment.Right : ParagraphAlignment.Default_Left;
                case TextAlignment.Center: return ParagraphAlignment.Center;
                case TextAlignment.Justify: return ParagraphAlignment.Fit;
                default: return ParagraphAlignment.Default_Left;
            }
        }

        /// <summary>
        /// Any direction value other than the two known ones is treated as left to right.
        /// </summary>
        public static FlowDirection ToFlowDirection(this Direction value) {
            switch (value) {
                case Direction.Default_LeftToRight: return FlowDirection.LeftToRight;
                case Direction.Default_RightToLeft: return FlowDirection.RightToLeft;
                default: return FlowDirection.LeftToRight;
            }
        }

        /// <summary>
        /// Any flow direction other than the two known ones maps to the model's left-to-right
        /// default.
        /// </summary>
        public static Direction FromFlowDirection(this FlowDirection value) {
            switch (value) {
                case FlowDirection.LeftToRight: return Direction.Default_LeftToRight;
                case FlowDirection.RightToLeft: return Direction.Default_RightToLeft;
                default: return Direction.Default_LeftToRight;
            }
        }

        /// <summary>
        /// A default colour has no brush of its own, so the caller's defaultBrush is returned, and
        /// that may be null. Any other colour yields a new SolidColorBrush built from its alpha,
        /// red, green and blue channels.
        /// </summary>
        public static Brush ToBrush(this Color value, Brush defaultBrush = null) {
            if (value.IsDefault)
                return defaultBrush;
            else
                return new SolidColorBrush(System.Windows.Media.Color.FromArgb(value.Alpha, value.Red, value.Green, value.Blue));
        }

        /// <summary>
        /// Only a SolidColorBrush carries one colour to copy back. Gradient brushes, other brushes
        /// and null all give Color.Default.
        /// </summary>
        public static Color FromBrush(this Brush value) {
            if (value is SolidColorBrush brush)
                return Color.FromArgb(brush.Color.A, brush.Color.R, brush.Color.G, brush.Color.B);
            else
                return Color.Default;
        }

        /// <summary>
        /// Reads only local values of the property, not styled or inherited ones, starting at this
        /// element and moving up through FrameworkContentElement parents. The first Brush found
        /// wins. A null start, or a parent of another type, ends the search with Color.Default.
        /// </summary>
        public static Color FromBrush(this FrameworkContentElement self, DependencyProperty property) {
            while (self != null) {
                if (self.ReadLocalValue(property) is Brush brush)
                    return brush.FromBrush();
                // The FlowDocument check comes after moving up, so the document's own local value
                // is never read.
                self = self.Parent as FrameworkContentElement;
                // Stop at the Flow Document.
                if (self is FlowDocument)
                    break;
            }
            return Color.Default;
        }

        /// <summary>
        /// Gives only the italic half of the model style, so Bold maps to Normal here. ToFontWeight
        /// supplies the bold half, and both results must be applied together to reproduce the
        /// style.
        /// </summary>
        public static FontStyle ToFontStyle(this Elsatia.Common.Text.DocumentModel.FontStyle value) {
            switch (value) {
                case Elsatia.Common.Text.DocumentModel.FontStyle.Regular: return FontStyles.Normal;
                case Elsatia.Common.Text.DocumentModel.FontStyle.Italic: return FontStyles.Italic;
                case Elsatia.Common.Text.DocumentModel.FontStyle.Bold: return FontStyles.Normal;
                case Elsatia.Common.Text.DocumentModel.FontStyle.BoldItalic: return FontStyles.Italic;
                default: return FontStyles.Normal;
            }
        }

        /// <summary>
        /// Oblique counts as italic. A weight of SemiBold or heavier counts as bold, so Medium
        /// stays regular. The two flags are combined into the result with bitwise OR, starting from
        /// Regular.
        /// </summary>
        public static Elsatia.Common.Text.DocumentModel.FontStyle FromFontStyleAndWeight(FontStyle fontStyle, FontWeight fontWeight) {
            var italic = fontStyle == FontStyles.Italic || fontStyle == FontStyles.Oblique;
            var bold = fontWeight >= FontWeights.SemiBold;
            var result = Elsatia.Common.Text.DocumentModel.FontStyle.Regular;
            if (bold)
                result |= Elsatia.Common.Text.DocumentModel.FontStyle.Bold;
            if (italic)
                result |= Elsatia.Common.Text.DocumentModel.FontStyle.Italic;
            return result;
        }

        /// <summary>
        /// Weight half of the model style: Bold and BoldItalic give FontWeights.Bold, and every
        /// other value gives Normal.
        /// </summary>
        public static FontWeight ToFontWeight(this Elsatia.Common.Text.DocumentModel.FontStyle value) {
            switch (value) {
                case Elsatia.Common.Text.DocumentModel.FontStyle.Regular: return FontWeights.Normal;
                case Elsatia.Common.Text.DocumentModel.FontStyle.Italic: return FontWeights.Normal;
                case Elsatia.Common.Text.DocumentModel.FontStyle.Bold: return FontWeights.Bold;
                case Elsatia.Common.Text.DocumentModel.FontStyle.BoldItalic: return FontWeights.Bold;
                default: return FontWeights.Normal;
            }
        }

        /// <summary>
        /// Sub- and superscript text is drawn at two thirds of the model size. For example, 12 px
        /// becomes 8 px. FromFontSizeAndBaselineAlignment multiplies by 1.5 to undo this.
        /// </summary>
        public static double ToFontSize(Elsatia.Common.Text.DocumentModel.FontSize fontSize, Elsatia.Common.Text.DocumentModel.Script script) {
            var result = fontSize.Pixels;
            if (script != Elsatia.Common.Text.DocumentModel.Script.Default)
                result *= 2d / 3d;
            return result;
        }

        /// <summary>
        /// Reverses ToFontSize: 8 px on a non-default baseline becomes 12 px. The result then
        /// passes through FontSize.FromPixelsClamped. Center and Baseline alignment count as the
        /// default script, so those sizes are not scaled.
        /// </summary>
        public static Elsatia.Common.Text.DocumentModel.FontSize FromFontSizeAndBaselineAlignment(double fontSize, BaselineAlignment baselineAlignment) {
            var script = baselineAlignment.FromBaselineAlignment();
            if (script != Elsatia.Common.Text.DocumentModel.Script.Default)
                fontSize *= 1.5;
            return Elsatia.Common.Text.DocumentModel.FontSize.FromPixelsClamped(fontSize);
        }

        /// <summary>
        /// Only Single produces an underline. None and unknown values give an empty collection.
        /// </summary>
        public static IEnumerable<TextDecoration> ToTextDecorations(this Elsatia.Common.Text.DocumentModel.Underline value) {
            switch (value) {
                case Elsatia.Common.Text.DocumentModel.Underline.None: return System.Array.Empty<TextDecoration>();
                case Elsatia.Common.Text.DocumentModel.Underline.Single: return TextDecorations.Underline;
                default: return System.Array.Empty<TextDecoration>();
            }
        }

        /// <summary>
        /// A decoration counts only if its location is Underline, so overlines and strikethroughs
        /// are ignored. If this inline has none, the check repeats on the parent Inline. The search
        /// ends with None at the first parent that is not an Inline, such as a Paragraph.
        /// </summary>
        public static Elsatia.Common.Text.DocumentModel.Underline FromTextDecorations(this Inline inline) {
            var list = inline?.TextDecorations;
            if (list != null) {
                foreach (var decoration in list)
                    if (decoration != null && decoration.Location == TextDecorationLocation.Underline)
                        return Elsatia.Common.Text.DocumentModel.Underline.Single;
            }
            inline = inline.Parent as Inline;
            if (inline == null)
                return Elsatia.Common.Text.DocumentModel.Underline.None;
            return inline.FromTextDecorations();
        }

        /// <summary>
        /// Only Single produces a strikethrough. None and unknown values give an empty collection.
        /// </summary>
        public static IEnumerable<TextDecoration> ToTextDecorations(this Elsatia.Common.Text.DocumentModel.StrikeTrough value) {
            switch (value) {
                case Elsatia.Common.Text.DocumentModel.StrikeTrough.None: return System.Array.Empty<TextDecoration>();
                case Elsatia.Common.Text.DocumentModel.StrikeTrough.Single: return TextDecorations.Strikethrough;
                default: return System.Array.Empty<TextDecoration>();
            }
        }

        /// <summary>
        /// Maps script to the typographic font variants. Unknown values give Normal.
        /// </summary>
        public static FontVariants ToFontVariants(this Elsatia.Common.Text.DocumentModel.Script value) {
            switch (value) {
                case Elsatia.Common.Text.DocumentModel.Script.Default: return FontVariants.Normal;
                case Elsatia.Common.Text.DocumentModel.Script.Super: return FontVariants.Superscript;
                case Elsatia.Common.Text.DocumentModel.Script.Sub: return FontVariants.Subscript;
                default: return FontVariants.Normal;
            }
        }

        /// <summary>
        /// Super maps to TextTop and Sub maps to Subscript. FromBaselineAlignment maps both back to
        /// the same script, so the round trip holds.
        /// </summary>
        public static BaselineAlignment ToBaselineAlignment(this Elsatia.Common.Text.DocumentModel.Script value) {
            switch (value) {
                case Elsatia.Common.Text.DocumentModel.Script.Default: return BaselineAlignment.Baseline;
                case Elsatia.Common.Text.DocumentModel.Script.Super: return BaselineAlignment.TextTop;
                case Elsatia.Common.Text.DocumentModel.Script.Sub: return BaselineAlignment.Subscript;
                default: return BaselineAlignment.Baseline;
            }
        }

        /// <summary>
        /// Strikethrough may come from this inline or any Inline ancestor. Script comes only from
        /// this inline's own BaselineAlignment. Both are passed to the TextEffects constructor in
        /// that order.
        /// </summary>
        public static Elsatia.Common.Text.DocumentModel.TextEffects FromBaselineAlignmentAndTextDecorations(this Inline inline) {
            var strikeTrough = inline.StrikeTroughFromTextDecorations();
            var script = inline.BaselineAlignment.FromBaselineAlignment();
            return new(strikeTrough, script);
        }

        /// <summary>
        /// Several alignments collapse to one script. Bottom, TextBottom and Subscript give Sub.
        /// Top, TextTop and Superscript give Super. Baseline, Center and unknown values give
        /// Default.
        /// </summary>
        private static Elsatia.Common.Text.DocumentModel.Script FromBaselineAlignment(this BaselineAlignment value) {
            switch (value) {
                case BaselineAlignment.Bottom: return Elsatia.Common.Text.DocumentModel.Script.Sub;
                case BaselineAlignment.Baseline: return Elsatia.Common.Text.DocumentModel.Script.Default;
                case BaselineAlignment.Center: return Elsatia.Common.Text.DocumentModel.Script.Default;
                case BaselineAlignment.Top: return Elsatia.Common.Text.DocumentModel.Script.Super;
                case BaselineAlignment.TextTop: return Elsatia.Common.Text.DocumentModel.Script.Super;
                case BaselineAlignment.TextBottom: return Elsatia.Common.Text.DocumentModel.Script.Sub;
                case BaselineAlignment.Subscript: return Elsatia.Common.Text.DocumentModel.Script.Sub;
                case BaselineAlignment.Superscript: return Elsatia.Common.Text.DocumentModel.Script.Super;
                default: return Elsatia.Common.Text.DocumentModel.Script.Default;
            }
        }

        /// <summary>
        /// Same upward search as FromTextDecorations, but it matches decorations located at
        /// Strikethrough and returns None once the chain of Inline parents ends.
        /// </summary>
        private static Elsatia.Common.Text.DocumentModel.StrikeTrough StrikeTroughFromTextDecorations(this Inline inline) {
            var list = inline?.TextDecorations;
            if (list != null) {
                foreach (var decoration in list)
                    if (decoration != null && decoration.Location == TextDecorationLocation.Strikethrough)
                        return Elsatia.Common.Text.DocumentModel.StrikeTrough.Single;
            }
            inline = inline.Parent as Inline;
            if (inline == null)
                return Elsatia.Common.Text.DocumentModel.StrikeTrough.None;
            return inline.StrikeTroughFromTextDecorations();
        }

        /// <summary>
        /// Orders the names as primary font, then secondary fonts, then the generic composite name,
        /// chained with ConcatWithIfNotNull. With no names at all it returns null. For example,
        /// primary "A" with generic Serif gives the family string "A,Global Serif".
        /// </summary>
        public static System.Windows.Media.FontFamily ToFontFamily(this Elsatia.Common.Text.DocumentModel.FontFamily value) {
            var generic = value.GenericFont.ToCompositeFont();
            var list = value.PrimaryFont.ConcatWithIfNotNull(value.SecondaryFonts).ConcatWithIfNotNull(generic);
            var fontNames = list.ToArray();
            if (fontNames.Length == 0)
                return null;
            // Commas separate fallback fonts in a WPF family string, so commas inside a name are
            // escaped first.
            return new System.Windows.Media.FontFamily(string.Join(",", fontNames.Select(EscapeFontFamilyName)));
        }

        /// <summary>
        /// A null family, or one equal to defaultFont, maps to FontFamily.Default. Otherwise each
        /// name is sorted in order: a recognised composite name sets the generic font, and a later
        /// one overwrites an earlier one. The first other name becomes the primary font and the
        /// rest become secondary fonts.
        /// </summary>
        public static Elsatia.Common.Text.DocumentModel.FontFamily FromFontFamily(this System.Windows.Media.FontFamily value, System.Windows.Media.FontFamily defaultFont) {
            if (value == null || Equals(value, defaultFont))
                return Elsatia.Common.Text.DocumentModel.FontFamily.Default;
            var primaryFont = (string)null;
            var secondaryFonts = (IList<string>)null;
            var genericFont = Elsatia.Common.Text.DocumentModel.GenericFont.Default;
            foreach (var name in value.GetFontFamilyNames()) {
                var generic = name.FromCompositeFont();
                if (generic.HasValue)
                    genericFont = generic.Value;
                else if (primaryFont == null)
                    primaryFont = name;
                else {
                    // The list is created only when a second ordinary name appears. This lets the
                    // single-font case pass an empty array instead.
                    secondaryFonts ??= new List<string>();
                    secondaryFonts.Add(name);
                }
            }
            // With no ordinary name, only the generic font is kept.
            if (primaryFont == null)
                return new(genericFont);
            if (secondaryFonts == null)
                return new(primaryFont, genericFont, System.Array.Empty<string>());
            return new(primaryFont, genericFont, secondaryFonts.ToArray());
        }

        /// <summary>
        /// Doubles every comma, so "A,B" becomes "A,,B". Null, empty and comma-free names are
        /// returned as they are.
        /// </summary>
        private static string EscapeFontFamilyName(string name) {
            if (string.IsNullOrEmpty(name))
                return name;
            if (name.IndexOf(',') == -1)
                return name;
            return name.Replace(",", ",,");
        }

        /// <summary>
        /// Only Serif, SansSerif and Monospace have composite fonts. Default, Symbol and unknown
        /// values give null, which ToFontFamily leaves out of the family string.
        /// </summary>
        public static string ToCompositeFont(this Elsatia.Common.Text.DocumentModel.GenericFont value) {
            switch (value) {
                case Elsatia.Common.Text.DocumentModel.GenericFont.Default: return null;
                case Elsatia.Common.Text.DocumentModel.GenericFont.Serif: return "Global Serif".NlsNeutral();
                case Elsatia.Common.Text.DocumentModel.GenericFont.SansSerif: return "Global Sans Serif".NlsNeutral();
                case Elsatia.Common.Text.DocumentModel.GenericFont.Monospace: return "Global Monospace".NlsNeutral();
                case Elsatia.Common.Text.DocumentModel.GenericFont.Symbol: return null;
                default: return null;
            }
        }

        /// <summary>
        /// Cheap checks first: a short string, or one that does not begin with "gl" in any case, is
        /// rejected before any full comparison. Both the spaced and unspaced forms of each name are
        /// accepted, ignoring case. The user-interface names give a non-null Default, so
        /// FromFontFamily treats them as the generic font rather than as a primary font.
        /// </summary>
        public static Elsatia.Common.Text.DocumentModel.GenericFont? FromCompositeFont(this string value) {
            const int length = 7;
            if (value == null || value.Length < length)
                return null;
            if (value[0] != 'G' && value[0] != 'g')
                return null;
            if (value[1] != 'L' && value[1] != 'l')
                return null;
            if (value.Equals("Global Serif".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
                return Elsatia.Common.Text.DocumentModel.GenericFont.Serif;
            if (value.Equals("Global Sans Serif".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
                return Elsatia.Common.Text.DocumentModel.GenericFont.SansSerif;
            if (value.Equals("Global Monospace".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
                return Elsatia.Common.Text.DocumentModel.GenericFont.Monospace;
            if (value.Equals("Global User Interface".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
                return Elsatia.Common.Text.DocumentModel.GenericFont.Default;
            if (value.Equals("GlobalSerif".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
                return Elsatia.Common.Text.DocumentModel.GenericFont.Serif;
            if (value.Equals("GlobalSansSerif".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
                return Elsatia.Common.Text.DocumentModel.GenericFont.SansSerif;
            if (value.Equals("GlobalMonospace".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
                return Elsatia.Common.Text.DocumentModel.GenericFont.Monospace;
            if (value.Equals("GlobalUserInterface".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
                return Elsatia.Common.Text.DocumentModel.GenericFont.Default;
            return null;
        }

        /// <summary>
        /// Null becomes "und" (undetermined). Empty becomes "zxx" (no linguistic content). Any
        /// other tag is passed to XmlLanguage.GetLanguage unchanged.
        /// </summary>
        public static XmlLanguage ToXmlLanguage(this string value) {
            if (value == null)
                return XmlLanguage.GetLanguage("und"); // Undetermined Language
            if (value.Length == 0)
                return XmlLanguage.GetLanguage("zxx");
            return XmlLanguage.GetLanguage(value);
        }

        /// <summary>
        /// A null item has no marker. Bullet items compare their trimmed text with a fixed set of
        /// glyphs, and unrecognised text falls back to Disc. Ordered styles map to WPF markers,
        /// with Plain shown as Decimal and unknown styles as None. Any other ListItem subtype
        /// throws.
        /// </summary>
        public static System.Windows.TextMarkerStyle ToTextMarkerStyle(this Elsatia.Common.Text.DocumentModel.ListItem self) {
            if (self == null)
                return System.Windows.TextMarkerStyle.None;
            if (self is Elsatia.Common.Text.DocumentModel.UnorderedListItem unorderedListItem) {
                var text = unorderedListItem.Text?.Trim() ?? string.Empty;
                if (text == "•") return System.Windows.TextMarkerStyle.Disc;
                if (text == "◦" || text == "○") return System.Windows.TextMarkerStyle.Circle;
                if (text == "▪" || text == "■") return System.Windows.TextMarkerStyle.Box;
                if (text == "▫" || text == "□") return System.Windows.TextMarkerStyle.Square;
                return System.Windows.TextMarkerStyle.Disc;
            }
            if (self is Elsatia.Common.Text.DocumentModel.OrderedListItem orderedListItem) {
                switch (orderedListItem.Style) {
                    case Elsatia.Common.Text.DocumentModel.OrderedListStyle.Plain: return System.Windows.TextMarkerStyle.Decimal;
                    case Elsatia.Common.Text.DocumentModel.OrderedListStyle.Decimal: return System.Windows.TextMarkerStyle.Decimal;
                    case Elsatia.Common.Text.DocumentModel.OrderedListStyle.LowerAlpha: return System.Windows.TextMarkerStyle.LowerLatin;
                    case Elsatia.Common.Text.DocumentModel.OrderedListStyle.UpperAlpha: return System.Windows.TextMarkerStyle.UpperLatin;
                    case Elsatia.Common.Text.DocumentModel.OrderedListStyle.LowerRoman: return System.Windows.TextMarkerStyle.LowerRoman;
                    case Elsatia.Common.Text.DocumentModel.OrderedListStyle.UpperRoman: return System.Windows.TextMarkerStyle.UpperRoman;
                    default: return System.Windows.TextMarkerStyle.None;
                }
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns -1 for anything that is not an ordered item. The ordered value is raised with
        /// AtLeast(1), so 0 or -3 both start at 1.
        /// </summary>
        public static int ToStartIndex(this Elsatia.Common.Text.DocumentModel.ListItem self) {
            if (!(self is Elsatia.Common.Text.DocumentModel.OrderedListItem item))
                return -1;
            // There are issues handling values less then 1
            return item.Value.AtLeast(1);
        }

        /// <summary>
        /// No brush is produced for a null border, a None style or a width that is not positive.
        /// Otherwise the border colour is used, and a default colour falls back to defaultBrush.
        /// </summary>
        public static System.Windows.Media.Brush ToBrush(this Elsatia.Common.Text.DocumentModel.Border self, System.Windows.Media.Brush defaultBrush = null) {
            if (self == null)
                return null;
            if (self.Style == Elsatia.Common.Text.DocumentModel.BorderStyle.None)
                return null;
            if (!self.Width.IsPositive)
                return null;
            return self.Color.ToBrush(defaultBrush);
        }

        /// <summary>
        /// Null and None-style borders have zero width. Other widths are converted to pixels, and a
        /// negative result is raised to 0.
        /// </summary>
        public static double ToWidth(this Elsatia.Common.Text.DocumentModel.Border self) {
            if (self == null)
                return 0;
            if (self.Style == Elsatia.Common.Text.DocumentModel.BorderStyle.None)
                return 0;
            return self.Width.ToPixels().AtLeast(0);
        }

        /// <summary>
        /// Invariant culture keeps names the same under any locale. For example, id 42 gives
        /// "Run_42".
        /// </summary>
        public static string RunIdToName(this int id) { return RunNamePrefix + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Null or empty hrefs give no URI. A local reference drops its first character and gains
        /// the "#Run_" prefix, so "#12" becomes "#Run_12". All other hrefs become a
        /// relative-or-absolute Uri as they are.
        /// </summary>
        public static Uri HrefToNavigateUri(this string href) {
            if (string.IsNullOrEmpty(href))
                return null;
            if (Elsatia.Common.Text.DocumentModel.HyperlinkUrl.IsLocalReference(href))
                href = NavigateUriRunNamePrefix + href.Substring(1);
            return new Uri(href, UriKind.RelativeOrAbsolute);
        }

        /// <summary>
        /// Reverses HrefToNavigateUri. The prefix is matched ignoring case, so "#Run_12" becomes
        /// "#12". Other targets pass through unchanged, and a null or empty URI gives null.
        /// </summary>
        public static string NavigateUriToHref(this Uri url) {
            var href = url?.OriginalString;
            if (string.IsNullOrEmpty(href))
                return null;
            if (href.StartsWith(NavigateUriRunNamePrefix, StringComparison.OrdinalIgnoreCase))
                return "#" + href.Substring(NavigateUriRunNamePrefix.Length);
            return href;
        }

        /// <summary>
        /// True only when all four sides are exactly zero.
        /// </summary>
        public static bool IsEmpty(this Thickness value) { return value.Left == 0 && value.Top == 0 && value.Right == 0 && value.Bottom == 0; }

        /// <summary>
        /// True when all four sides hold the same value.
        /// </summary>
        public static bool IsEqualThickness(this Thickness value) { return value.Left == value.Right && value.Top == value.Bottom && value.Left == value.Top; }

        /// <summary>
        /// A side holding NaN or infinity marks the thickness as auto, and one such side is enough.
        /// </summary>
        public static bool IsAuto(this Thickness value) { return value.Left.IsInfinityOrNan() || value.Right.IsInfinityOrNan() || value.Top.IsInfinityOrNan() || value.Bottom.IsInfinityOrNan(); }

        /// <summary>
        /// Only the NaN or infinite sides are replaced, and explicit sides are kept. Paragraphs
        /// directly inside a ListItem, TableCell or AnchoredBlock get zero. Other paragraphs,
        /// tables and lists get one line height above and below. Every other block gets zero.
        /// </summary>
        public static Thickness GetMargin(this Block block) {
            if (block.Margin.IsAuto()) {
                Thickness auto;
                if (block is Paragraph paragraph) {
                    switch (paragraph.Parent) {
                        case ListItem: case TableCell: case AnchoredBlock:
                            auto = new(0); break;
                        default: {
                            var height = ListMarkerSourceInfo.GetLineHeightValue(paragraph);
                            auto = new(0, height, 0, height);
                        } break;
                    }
                } else if (block is Table || block is List) {
                    var height = ListMarkerSourceInfo.GetLineHeightValue(block);
                    auto = new(0, height, 0, height);
                } else
                    auto = new(0);
                return new(
                    block.Margin.Left.IsInfinityOrNan() ? auto.Left : block.Margin.Left,
                    block.Margin.Top.IsInfinityOrNan() ? auto.Top : block.Margin.Top,
                    block.Margin.Right.IsInfinityOrNan() ? auto.Right : block.Margin.Right,
                    block.Margin.Bottom.IsInfinityOrNan() ? auto.Bottom : block.Margin.Bottom);
            }
            return block.Margin;
        }

        /// <summary>
        /// Only the NaN or infinite sides are replaced. Lists take the padding that
        /// ListMarkerSourceInfo.CalculatePadding works out from their line height and pixelsPerDip.
        /// Every other block gets zero.
        /// </summary>
        public static Thickness GetPadding(this Block block, double pixelsPerDip) {
            if (block.Padding.IsAuto()) {
                Thickness auto;
                if (block is List list) {
                    var height = ListMarkerSourceInfo.GetLineHeightValue(list);
                    auto = ListMarkerSourceInfo.CalculatePadding(list, height, pixelsPerDip);
                } else
                    auto = new(0);
                return new(
                    block.Padding.Left.IsInfinityOrNan() ? auto.Left : block.Padding.Left,
                    block.Padding.Top.IsInfinityOrNan() ? auto.Top : block.Padding.Top,
                    block.Padding.Right.IsInfinityOrNan() ? auto.Right : block.Padding.Right,
                    block.Padding.Bottom.IsInfinityOrNan() ? auto.Bottom : block.Padding.Bottom);
            }
            return block.Padding;
        }
    }
}
