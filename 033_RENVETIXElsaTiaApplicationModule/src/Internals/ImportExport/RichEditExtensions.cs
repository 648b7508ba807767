/*
 * Converts formatting in both directions between the RichEdit document model and the application's
 * own text document model. It covers character formatting, language tags, font names, paragraph
 * layout, tab stops, list numbering and table and cell styles. The Apply and To methods write
 * application styles into RichEdit formatting objects, and the Get methods read RichEdit runs,
 * paragraphs, tables and cells back into application style records. Whenever a direction is
 * right-to-left, left and right alignment or indents are swapped, and the reverse swap happens on
 * read-back. Only two static lookups are shared: a reference font family used to detect missing
 * fonts and a case-insensitive map from style names to semantic intents.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.Office;
using DevExpress.Office.NumberConverters;
using DevExpress.Office.Utils;
using DevExpress.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Utils;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using Border = RENVETIX.ElsaTia.Common.Text.DocumentModel.Border;
using CharacterStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.CharacterStyle;
using ColorModelInfo = DevExpress.Office.Model.ColorModelInfo;
using DocumentPosition = DevExpress.XtraRichEdit.API.Native.DocumentPosition;
using DocumentRange = DevExpress.XtraRichEdit.API.Native.DocumentRange;
using FixedRange = DevExpress.XtraRichEdit.API.Native.FixedRange;
using HorizontalAlignment = RENVETIX.ElsaTia.Common.Text.DocumentModel.HorizontalAlignment;
using ParagraphStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphStyle;
using TableCellStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.TableCellStyle;
using TableStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.TableStyle;
using VerticalAlignment = RENVETIX.ElsaTia.Common.Text.DocumentModel.VerticalAlignment;
using RENVETIX.RtfModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;
using System.Linq;
using System.Windows.Markup;
using Common = RENVETIX.ElsaTia.Common;
using DrawingColor = System.Drawing.Color;
using MediaFontFamily = System.Windows.Media.FontFamily;

/// <summary>
/// Stateless apart from the two static readonly fields below; every method takes what it works on
/// as its extension target or as arguments.
/// </summary>
internal static class RichEditExtensions
{
    /// <summary>
    /// These three overloads delegate to the interface's own ToInt, so positions and indices of
    /// different RichEdit kinds convert to int through one call shape.
    /// </summary>
    public static int ToInt(this IConvertToInt<DocumentLogPosition> self) => self.ToInt();
    public static int ToInt(this IConvertToInt<RunIndex> self) => self.ToInt();
    public static int ToInt(this IConvertToInt<ParagraphIndex> self) => self.ToInt();

    /// <summary>
    /// Builds a debug text of the form "Start..End L:Length", for example "5..12 L:7" for a range
    /// starting at 5 with length 7.
    /// </summary>
    public static string ToPrintString(this DocumentRange self)
    {
        // A null range prints as an empty string instead of throwing, so the method can be used on
        // optional ranges in log lines.
        if (self is null) return string.Empty;

        return string.Format("{0}..{1} L:{2}".NlsNeutral(), self.Start.ToPrintString(), self.End.ToPrintString(), self.Length);
    }

    /// <summary>
    /// Prints the position's integer offset, or an empty string for a null position.
    /// </summary>
    public static string ToPrintString(this DocumentPosition self) => self == null ? string.Empty : $"{self.ToInt()}";

    /// <summary>
    /// FixedRange is built from a start offset and a length, not an end, so the result covers the
    /// same span as the source range; null maps to null.
    /// </summary>
    public static FixedRange ToFixedRange(this DocumentRange self) => self is null ? null : new FixedRange(self.Start.ToInt(), self.Length);

    /// <summary>
    /// Lazily yields the vector's items in index order; a null vector yields an empty sequence
    /// rather than throwing.
    /// </summary>
    public static IEnumerable<TItem> AsEnumerable<TItem>(this IVectorReadOnly<TItem> self)
    {
        if (self is null)
            yield break;
        // Count is read again on each step, so the loop follows the vector's size at the moment
        // each item is requested.
        for (var index = 0; index < self.Count; index++)
            yield return self[index];
    }

    /// <summary>
    /// Only widths in model units are converted, through the owning document's unit converter; a
    /// width of any other unit type yields zero twips.
    /// </summary>
    public static Twip ToTwips(this WidthUnit self) =>
        self.Type switch
        {
            WidthUnitType.ModelUnits => new Twip(self.DocumentModel.UnitConverter.ModelUnitsToTwips(self.Value)),
            _ => Twip.Zero
        };

    /// <summary>
    /// Writes a language tag into character formatting inside one BeginUpdate/EndUpdate batch;
    /// GetLanguage below reads the same encoding back.
    /// </summary>
    public static void ApplyLanguage(this CharacterFormattingBase characterFormatting, string lang)
    {
        characterFormatting.BeginUpdate();
        try
        {
            // Null means no language: the formatting gets a default LangInfo and proofing is
            // switched off.
            if (lang == null)
            {
                characterFormatting.LangInfo = default;
                characterFormatting.NoProof = true;
                return;
            }

            // An empty tag is stored as the invariant culture with proofing off; GetLanguage turns
            // exactly this combination back into an empty string.
            if (lang.Length == 0)
            {
                characterFormatting.LangInfo = new LangInfo(CultureInfo.InvariantCulture, null, null);
                characterFormatting.NoProof = true;
                return;
            }

            // A tag such as "de-DE" becomes that culture; a tag the runtime does not know leaves a
            // default LangInfo but still turns proofing on below.
            try
            {
                var cultureInfo = new CultureInfo(lang);
                characterFormatting.LangInfo = new LangInfo(cultureInfo, null, null);
            }
            catch (CultureNotFoundException)
            {
                characterFormatting.LangInfo = default;
            }

            // Proofing is enabled for every non-empty tag, including ones that failed to resolve
            // to a culture.
            characterFormatting.NoProof = false;
        }
        finally
        {
            // EndUpdate runs even on the early returns above, so the batch is always closed.
            characterFormatting.EndUpdate();
        }
    }

    /// <summary>
    /// Copies an application character style onto the destination's current input formatting so
    /// that text inserted next carries it; all changes are batched between BeginUpdate and
    /// EndUpdate.
    /// </summary>
    public static void ApplyCharacterStyle(this RichEditDestination destination, CharacterStyle style, bool? isRightToLeft = default, string? fontName = null)
    {
        var characterFormatting = destination.InputPosition.CharacterFormatting;
        characterFormatting.BeginUpdate();
        try
        {
            // Complex-script copies of the font, size, bold and italic are written only when
            // right-to-left is explicitly true; false or null leaves them untouched.
            var setBidi = isRightToLeft.HasValue && isRightToLeft.Value;

            // A null font name keeps whatever font the input position already has; a given name is
            // applied to all font slots.
            if (fontName is not null)
            {
                characterFormatting.SetFontNameAll(fontName);
                if (setBidi)
                    characterFormatting.FontNameComplexScript = fontName;
            }

            // RichEdit stores sizes in half points, so a 10.5 point style becomes 21.
            characterFormatting.DoubleFontSize = style.FontSize.ToDoubleFontSize();
            if (setBidi)
                characterFormatting.DoubleFontSizeComplexScript = characterFormatting.DoubleFontSize;

            characterFormatting.FontBold = style.FontStyle.ToBold();
            if (setBidi)
                characterFormatting.FontBoldComplexScript = characterFormatting.FontBold;

            characterFormatting.FontItalic = style.FontStyle.ToItalic();
            if (setBidi)
                characterFormatting.FontItalicComplexScript = characterFormatting.FontItalic;

            characterFormatting.FontUnderlineType = style.Underline.ToUnderline();
            characterFormatting.Script = style.Effects.Script.ToScript();
            characterFormatting.FontStrikeoutType = style.Effects.StrikeTrough.ToStrikeoutType();

            // Colors are stored by index into the document's color cache, so each color is first
            // wrapped in a ColorModelInfo and then looked up or added there.
            var color = ColorModelInfo.Create(style.Color.ToColor());
            characterFormatting.ForeColorIndex = ColorModelInfo.GetColorIndex(destination.DocumentModel.Cache.ColorModelInfoCache, color);

            color = ColorModelInfo.Create(style.Background.ToColor());
            characterFormatting.HighlightColorIndex = ColorModelInfo.GetColorIndex(destination.DocumentModel.Cache.ColorModelInfoCache, color);

            // RightToLeft is changed only when a direction was supplied; a null argument leaves
            // the current setting as it is.
            if (isRightToLeft.HasValue)
                characterFormatting.RightToLeft = setBidi;
        }
        finally
        {
            characterFormatting.EndUpdate();
        }
    }

    /// <summary>
    /// A default application color maps to Color.Empty, which GetColor below maps back to the
    /// default, so the default survives a round trip.
    /// </summary>
    public static DrawingColor ToColor(this Common.Text.DocumentModel.Color self) =>
        self.IsDefault
            ? DrawingColor.Empty
            : DrawingColor.FromArgb(self.Alpha, self.Red, self.Green, self.Blue);

    /// <summary>
    /// Only None and Single are distinguished; any other underline value falls back to no
    /// underline.
    /// </summary>
    public static UnderlineType ToUnderline(this Common.Text.DocumentModel.Underline self) =>
        self switch
        {
            Common.Text.DocumentModel.Underline.None => UnderlineType.None,
            Common.Text.DocumentModel.Underline.Single => UnderlineType.Single,
            _ => UnderlineType.None
        };

    /// <summary>
    /// Unknown script values fall back to normal baseline text.
    /// </summary>
    public static CharacterFormattingScript ToScript(this Common.Text.DocumentModel.Script self) =>
        self switch
        {
            Common.Text.DocumentModel.Script.Normal => CharacterFormattingScript.Normal,
            Common.Text.DocumentModel.Script.Superscript => CharacterFormattingScript.Superscript,
            Common.Text.DocumentModel.Script.Subscript => CharacterFormattingScript.Subscript,
            _ => CharacterFormattingScript.Normal
        };

    /// <summary>
    /// Unknown strikethrough values fall back to no strikethrough.
    /// </summary>
    public static StrikeoutType ToStrikeoutType(this Common.Text.DocumentModel.StrikeTrough self) =>
        self switch
        {
            Common.Text.DocumentModel.StrikeTrough.None => StrikeoutType.None,
            Common.Text.DocumentModel.StrikeTrough.Single => StrikeoutType.Single,
            _ => StrikeoutType.None
        };

    /// <summary>
    /// Bold is true for Bold and BoldItalic; ToItalic below splits the same enum on the italic
    /// half.
    /// </summary>
    public static bool ToBold(this Common.Text.DocumentModel.FontStyle self) =>
        self switch
        {
            Common.Text.DocumentModel.FontStyle.Regular => false,
            Common.Text.DocumentModel.FontStyle.Bold => true,
            Common.Text.DocumentModel.FontStyle.Italic => false,
            Common.Text.DocumentModel.FontStyle.BoldItalic => true,
            _ => false
        };

    public static bool ToItalic(this Common.Text.DocumentModel.FontStyle self) =>
        self switch
        {
            Common.Text.DocumentModel.FontStyle.Regular => false,
            Common.Text.DocumentModel.FontStyle.Bold => false,
            Common.Text.DocumentModel.FontStyle.Italic => true,
            Common.Text.DocumentModel.FontStyle.BoldItalic => true,
            _ => false
        };

    /// <summary>
    /// Doubles the point size and rounds it to whole half points, for example 12 points gives 24.
    /// </summary>
    public static int ToDoubleFontSize(this Common.Text.DocumentModel.FontSize self) => (int)MathExtensions.Round(self.Points * 2);

    /// <summary>
    /// Resolves a font family to one installed font name: the primary font first, then each
    /// secondary font in order, and the first name that exists wins.
    /// </summary>
    public static string? GetFontName(this RichEditDestination self, Common.Text.DocumentModel.FontFamily fontFamily)
    {
        var fontName = self.GetFontName(fontFamily.PrimaryFont);
        if (fontName is not null)
            return fontName;

        foreach (var secondaryFont in fontFamily.SecondaryFonts)
        {
            fontName = self.GetFontName(secondaryFont);
            if (fontName is not null)
                return fontName;
        }

        // If no named font exists, the generic family chooses a name from the destination
        // parameters; None and unknown values both use the user-interface font.
        return fontFamily.GenericFont switch
        {
            GenericFont.None => self.Parameters.GetGenericUserInterfaceFontName(),
            GenericFont.Serif => self.Parameters.GetGenericSerifFontName(),
            GenericFont.SansSerif => self.Parameters.GetGenericSansSerifFontName(),
            GenericFont.Monospace => self.Parameters.GetGenericMonospaceFontName(),
            GenericFont.BiDirectional => self.Parameters.GetGenericBiDirectionalFontName(),
            _ => self.Parameters.GetGenericUserInterfaceFontName()
        };
    }

    /// <summary>
    /// Returns the name only if that font exists; blank names return null without touching the
    /// cache.
    /// </summary>
    public static string? GetFontName(this RichEditDestination self, string? fontName)
    {
        if (string.IsNullOrWhiteSpace(fontName))
            return null;

        // The existence check runs once per distinct name, and the result is kept in the
        // destination's FontCache so later lookups skip creating a font family.
        return self.FontCache.GetOrAddValue(fontName, _ => FontExists(fontName)) ? fontName : null;
    }

    /// <summary>
    /// Reference family used by FontExists: a requested name whose family-name map matches this one
    /// exactly is reported as not installed.
    /// </summary>
    private static readonly MediaFontFamily FallbackFont = new("NonExistantFont918025DE63034514B1152138EF33F462}".NlsNeutral());

    /// <summary>
    /// Built once when the class is initialized; lookups are case-insensitive through the comparer
    /// given in GetKnownStylesToSemanticIntentMap.
    /// </summary>
    private static readonly Dictionary<string, SemanticIntent> KnownStylesToSemanticIntentMap = GetKnownStylesToSemanticIntentMap();

    /// <summary>
    /// Reports whether a font name refers to a real font by comparing its WPF family names with
    /// those of FallbackFont.
    /// </summary>
    private static bool FontExists(string fontName)
    {
        if (string.IsNullOrWhiteSpace(fontName))
            return false;

        var fontFamily = new MediaFontFamily(fontName);
        // A different number of family names already proves that the name resolved to something
        // other than the reference.
        if (fontFamily.FamilyNames.Count != FallbackFont.FamilyNames.Count)
            return true;

        // Any key whose value differs, or is missing from the requested family, also counts as a
        // match to a real font.
        foreach (var (key, value) in FallbackFont.FamilyNames)
            if (fontFamily.FamilyNames.GetValueOrDefault(key) != value)
                return true;

        // Identical family names mean the name resolved the same way as the reference, so the font
        // is treated as missing.
        return false;
    }

    /// <summary>
    /// Collects every character attribute of a run into one application CharacterStyle; each
    /// attribute is read through the direction-aware helpers below.
    /// </summary>
    public static CharacterStyle GetCharacterStyle(this TextRunBase self)
    {
        var family = self.GetFontFamily();
        var size = self.GetFontSize();
        var style = self.GetFontStyle();
        var effects = self.GetTextEffects();
        var underline = self.GetUnderline();
        var foreColor = self.GetForeColor();
        var backColor = self.GetBackColor();

        return new CharacterStyle(family, size, style, underline, effects, foreColor, backColor);
    }

    public static Direction GetDirection(this TextRunBase self) => self.RightToLeft ? Direction.RightToLeft : Direction.LeftToRight;

    /// <summary>
    /// Reads the run's language in the same encoding that ApplyLanguage writes.
    /// </summary>
    public static string? GetLanguage(this TextRunBase self) => self.LangInfo.GetLanguage(self.NoProof);

    /// <summary>
    /// With proofing off, only the invariant culture yields a value, an empty string, and
    /// everything else yields null, which mirrors the two NoProof cases in ApplyLanguage.
    /// </summary>
    public static string? GetLanguage(this LangInfo self, bool noProof)
    {
        if (noProof)
        {
            if (self.Latin == null)
                return null;
            // https://www.w3schools.com/TAGs/att_style_lang.asp
            if (self.Latin == CultureInfo.InvariantCulture)
                return string.Empty;
            return null;
        }

        // With proofing on, a culture yields its name, for example "fr-FR", and the invariant
        // culture again yields an empty string.
        var cultureInfo = self.Latin;
        if (cultureInfo == null)
            return null;
        // https://www.w3schools.com/TAGs/att_style_lang.asp
        if (cultureInfo == CultureInfo.InvariantCulture)
            return string.Empty;
        return cultureInfo.Name;
    }

    /// <summary>
    /// Builds a candidate font list from all of the run's font slots; for right-to-left runs the
    /// complex-script font is tried first, otherwise the main font.
    /// </summary>
    private static Common.Text.DocumentModel.FontFamily GetFontFamily(this TextRunBase self)
    {
        // The positional pattern uses only var sub-patterns, so it always matches, and the order
        // of names depends only on RightToLeft.
        var names = (self.RightToLeft,
                        self.FontName, self.FontNameAscii, self.FontNameComplexScript, self.FontNameEastAsia, self.FontNameHighAnsi)
                    is (var rightToLeft,
                        var fontName, var fontNameAscii, var fontNameComplexScript, var fontNameEastAsia, var fontNameHighAnsi)
            ? rightToLeft
                ? new[] { fontNameComplexScript, fontName, fontNameAscii, fontNameEastAsia, fontNameHighAnsi }
                : new[] { fontName, fontNameAscii, fontNameComplexScript, fontNameEastAsia, fontNameHighAnsi }
            : Array.Empty<string>();

        // Blank slots are removed and repeated names are kept only at their first position before
        // FontFactory builds the family.
        names = names.Where(font => !string.IsNullOrWhiteSpace(font)).Distinct().ToArray();
        return FontFactory.Current.GetFontFamily(names);
    }

    /// <summary>
    /// Chooses the half-point size to report: an explicit size in the run's own properties wins;
    /// otherwise a right-to-left run with a positive complex-script size uses that size.
    /// </summary>
    internal static int GetDoubleFontSize(this TextRunBase self) =>
        self.CharacterProperties?.UseDoubleFontSize ?? false
            ? self.DoubleFontSize
            : self.RightToLeft && self.DoubleFontSizeComplexScript > 0
                ? self.DoubleFontSizeComplexScript
                : self.DoubleFontSize;

    /// <summary>
    /// Half points are halved back to points, so 21 becomes 10.5, and FromPointsClamped keeps the
    /// result in the range that FontSize allows.
    /// </summary>
    private static Common.Text.DocumentModel.FontSize GetFontSize(this TextRunBase self) => Common.Text.DocumentModel.FontSize.FromPointsClamped(self.GetDoubleFontSize() / 2d);

    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, a run is italic if its main italic flag is set, or
    /// if it is right-to-left and its complex-script italic flag is set.
    /// </summary>
    internal static bool GetFontItalic(this TextRunBase self) => self.RightToLeft && self.FontItalicComplexScript || self.FontItalic;

    internal static bool GetFontBold(this TextRunBase self) => self.RightToLeft && self.FontBoldComplexScript || self.FontBold;

    /// <summary>
    /// Combines the bold and italic results into one of the four FontStyle values.
    /// </summary>
    private static Common.Text.DocumentModel.FontStyle GetFontStyle(this TextRunBase self)
    {
        var italic = self.GetFontItalic();
        var bold = self.GetFontBold();

        return bold
            ? italic ? Common.Text.DocumentModel.FontStyle.BoldItalic : Common.Text.DocumentModel.FontStyle.Bold
            : italic ? Common.Text.DocumentModel.FontStyle.Italic : Common.Text.DocumentModel.FontStyle.Regular;
    }

    /// <summary>
    /// Every underline type other than None, such as double or dotted, is reported as a single
    /// underline.
    /// </summary>
    private static Common.Text.DocumentModel.Underline GetUnderline(this TextRunBase self) => 
        self.FontUnderlineType switch
        {
            UnderlineType.None => Common.Text.DocumentModel.Underline.None,
            _ => Common.Text.DocumentModel.Underline.Single
        };

    /// <summary>
    /// Reduces every non-None strikeout to a single strikethrough and maps the baseline script one
    /// to one, with unknown values treated as normal.
    /// </summary>
    private static TextEffects GetTextEffects(this TextRunBase self)
    {
        var strikeTrough = self.FontStrikeoutType switch
        {
            StrikeoutType.None => Common.Text.DocumentModel.StrikeTrough.None,
            _ => Common.Text.DocumentModel.StrikeTrough.Single
        };

        var script = self.Script switch
        {
            CharacterFormattingScript.Normal => Common.Text.DocumentModel.Script.Normal,
            CharacterFormattingScript.Subscript => Common.Text.DocumentModel.Script.Subscript,
            CharacterFormattingScript.Superscript => Common.Text.DocumentModel.Script.Superscript,
            _ => Common.Text.DocumentModel.Script.Normal
        };

        return new TextEffects(strikeTrough, script);
    }

    /// <summary>
    /// Colors are resolved from the run's color index through the document model and then converted
    /// to the application color type.
    /// </summary>
    private static Common.Text.DocumentModel.Color GetForeColor(this TextRunBase self) => self.DocumentModel.GetColor(self.ForeColorIndex).GetColor();

    private static Common.Text.DocumentModel.Color GetBackColor(this TextRunBase self) => self.DocumentModel.GetColor(self.HighlightColorIndex).GetColor();

    /// <summary>
    /// Color.Empty becomes the application's default color, which keeps the round trip with
    /// ToColor.
    /// </summary>
    private static Common.Text.DocumentModel.Color GetColor(this DrawingColor self) => self.IsEmpty ? Common.Text.DocumentModel.Color.Default : Common.Text.DocumentModel.Color.FromArgb(self.A, self.R, self.G, self.B);

    /// <summary>
    /// The same conversion as for text runs, but for a standalone formatting record, so the
    /// document model needed to resolve color indices is passed in.
    /// </summary>
    public static CharacterStyle GetCharacterStyle(this CharacterFormattingInfo self, DocumentModel documentModel)
    {
        var family = self.GetFontFamily();
        var size = self.GetFontSize();
        var style = self.GetFontStyle();
        var effects = self.GetTextEffects();
        var underline = self.GetUnderline();
        var foreColor = self.GetForeColor(documentModel);
        var backColor = self.GetBackColor(documentModel);

        return new CharacterStyle(family, size, style, underline, effects, foreColor, backColor);
    }

    /// <summary>
    /// Same name ordering and filtering as the run overload: complex-script font first for
    /// right-to-left, then blanks dropped and duplicates removed.
    /// </summary>
    private static Common.Text.DocumentModel.FontFamily GetFontFamily(this CharacterFormattingInfo self)
    {
        var names = self.RightToLeft
            ? new[] { self.FontNameComplexScript, self.FontName, self.FontNameAscii, self.FontNameEastAsia, self.FontNameHighAnsi }
            : new[] { self.FontName, self.FontNameAscii, self.FontNameComplexScript, self.FontNameEastAsia, self.FontNameHighAnsi };
        names = names.Where(font => !string.IsNullOrWhiteSpace(font)).Distinct().ToArray();

        return FontFactory.Current.GetFontFamily(names);
    }

    private static int GetDoubleFontSize(this CharacterFormattingInfo self) =>
        self.DoubleFontSizeComplexScript != self.DoubleFontSize
            ? self.DoubleFontSize
            : self.RightToLeft && self.DoubleFontSizeComplexScript > 0
                ? self.DoubleFontSizeComplexScript
                : self.DoubleFontSize;

    private static Common.Text.DocumentModel.FontSize GetFontSize(this CharacterFormattingInfo self) => Common.Text.DocumentModel.FontSize.FromPointsClamped(self.GetDoubleFontSize() / 2d);

    private static bool GetFontItalic(this CharacterFormattingInfo self) => self.RightToLeft && self.FontItalicComplexScript || self.FontItalic;

    private static bool GetFontBold(this CharacterFormattingInfo self) => self.RightToLeft && self.FontBoldComplexScript || self.FontBold;

    private static Common.Text.DocumentModel.FontStyle GetFontStyle(this CharacterFormattingInfo self)
    {
        var italic = self.GetFontItalic();
        var bold = self.GetFontBold();

        return bold
            ? italic ? Common.Text.DocumentModel.FontStyle.BoldItalic : Common.Text.DocumentModel.FontStyle.Bold
            : italic ? Common.Text.DocumentModel.FontStyle.Italic : Common.Text.DocumentModel.FontStyle.Regular;
    }

    private static Common.Text.DocumentModel.Underline GetUnderline(this CharacterFormattingInfo self) => 
        self.FontUnderlineType switch
        {
            UnderlineType.None => Common.Text.DocumentModel.Underline.None,
            _ => Common.Text.DocumentModel.Underline.Single
        };

    private static TextEffects GetTextEffects(this CharacterFormattingInfo self)
    {
        var strikeTrough = self.FontStrikeoutType switch
        {
            StrikeoutType.None => Common.Text.DocumentModel.StrikeTrough.None,
            _ => Common.Text.DocumentModel.StrikeTrough.Single
        };

        var script = self.Script switch
        {
            CharacterFormattingScript.Normal => Common.Text.DocumentModel.Script.Normal,
            CharacterFormattingScript.Subscript => Common.Text.DocumentModel.Script.Subscript,
            CharacterFormattingScript.Superscript => Common.Text.DocumentModel.Script.Superscript,
            _ => Common.Text.DocumentModel.Script.Normal
        };

        return new TextEffects(strikeTrough, script);
    }

    /// <summary>
    /// Resolves the foreground color index against the given document model, with an empty color
    /// mapping to the default.
    /// </summary>
    private static Common.Text.DocumentModel.Color GetForeColor(this CharacterFormattingInfo self, DocumentModel documentModel) => documentModel.GetColor(self.ForeColorIndex).GetColor();

    private static Common.Text.DocumentModel.Color GetBackColor(this CharacterFormattingInfo self, DocumentModel documentModel) => documentModel.GetColor(self.HighlightColorIndex).GetColor();

    /// <summary>
    /// Writes an application paragraph style into RichEdit paragraph properties inside one update
    /// batch.
    /// </summary>
    public static void ApplyParagraphStyle(this ParagraphProperties paragraphProperties, ParagraphStyle style)
    {
        paragraphProperties.BeginUpdate();
        try
        {
            // The alignment is mapped with the direction in mind, so a logical Left in a
            // right-to-left paragraph becomes a RichEdit Right.
            paragraphProperties.Alignment = style.Alignment.ToParagraphAlignment(style.Direction);
            paragraphProperties.SpacingBefore = style.SpacingBefore.Value;
            paragraphProperties.SpacingAfter = style.SpacingAfter.Value;

            // The style keeps indents in reading direction, so for right-to-left the left and
            // right values are swapped; GetParagraphStyle swaps them back.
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
            // A zero first-line indent clears both the type and the amount, so no leftover value
            // from an earlier style remains.
            if (style.FirstLineIndent.Value == 0)
            {
                paragraphProperties.FirstLineIndentType = ParagraphFirstLineIndent.None;
                paragraphProperties.FirstLineIndent = 0;
            }
            else
                if (style.FirstLineIndent.Value > 0)
            {
                paragraphProperties.FirstLineIndentType = ParagraphFirstLineIndent.Indented;
                paragraphProperties.FirstLineIndent = style.FirstLineIndent.Value;
            }
            else
            {
                // A negative application indent becomes a hanging indent with a positive amount,
                // for example -360 gives Hanging 360; GetFirstLineIndent turns it negative again.
                paragraphProperties.FirstLineIndentType = ParagraphFirstLineIndent.Hanging;
                paragraphProperties.FirstLineIndent = Math.Abs(style.FirstLineIndent.Value);
            }

            // Line spacing is always written as a multiple of lines, so 1.5 lines is stored as
            // Multiple with 1.5.
            paragraphProperties.LineSpacingType = ParagraphLineSpacing.Multiple;
            paragraphProperties.LineSpacing = (float)style.LineSpacing.Lines;
        }
        finally
        {
            paragraphProperties.EndUpdate();
        }
    }

    /// <summary>
    /// Left and Right swap for right-to-left paragraphs, Center and Justify are kept, and unknown
    /// values become Left.
    /// </summary>
    public static DevExpress.XtraRichEdit.Model.ParagraphAlignment ToParagraphAlignment(this Common.Text.DocumentModel.ParagraphAlignment self, Direction direction) =>
        self switch
        {
            Common.Text.DocumentModel.ParagraphAlignment.Left => direction == Direction.LeftToRight ? DevExpress.XtraRichEdit.Model.ParagraphAlignment.Left : DevExpress.XtraRichEdit.Model.ParagraphAlignment.Right,
            Common.Text.DocumentModel.ParagraphAlignment.Center => DevExpress.XtraRichEdit.Model.ParagraphAlignment.Center,
            Common.Text.DocumentModel.ParagraphAlignment.Right => direction == Direction.LeftToRight ? DevExpress.XtraRichEdit.Model.ParagraphAlignment.Right : DevExpress.XtraRichEdit.Model.ParagraphAlignment.Left,
            Common.Text.DocumentModel.ParagraphAlignment.Justify => DevExpress.XtraRichEdit.Model.ParagraphAlignment.Justify,
            _ => DevExpress.XtraRichEdit.Model.ParagraphAlignment.Left
        };

    public static bool ToRightToLeft(this Direction self) => self == Direction.RightToLeft;

    /// <summary>
    /// Maps list styles to RichEdit numbering formats; ToOrderedListStyle performs the reverse, and
    /// unmapped values become None here.
    /// </summary>
    public static NumberingFormat ToNumberingFormat(this OrderedListStyle self) =>
        self switch
        {
            OrderedListStyle.Decimal => NumberingFormat.Decimal,
            OrderedListStyle.DecimalLeadingZero => NumberingFormat.DecimalZero,
            OrderedListStyle.UpperAlpha => NumberingFormat.UpperLetter,
            OrderedListStyle.LowerAlpha => NumberingFormat.LowerLetter,
            OrderedListStyle.UpperRoman => NumberingFormat.UpperRoman,
            OrderedListStyle.LowerRoman => NumberingFormat.LowerRoman,
            _ => NumberingFormat.None
        };

    /// <summary>
    /// Replaces the paragraph's tabs with the explicit stops merged in ascending order with a run
    /// of default stops spaced defaultTabSpacing apart.
    /// </summary>
    public static void SetTabs(this Paragraph self, Twip defaultTabSpacing, IReadOnlyList<Twip>? tabStops = null)
    {
        // The stops are copied before sorting, so the caller's list is never reordered; a null
        // list counts as no explicit stops.
        var tabStopsCopy = new List<Twip>(tabStops ?? Array.Empty<Twip>());
        tabStopsCopy.Sort();
        var tabStopIndex = 0;

        // With zero or negative spacing, nothing is written at all, and the explicit stops are
        // ignored as well.
        if (!defaultTabSpacing.IsPositive)
            return;

        var nextDefaultTabStop = defaultTabSpacing;
        var tabPositions = new List<Twip>();

        // Stops are generated up to 42 cm, which is 420 mm or roughly 23,800 twips.
        const double maxTabsInCm = 42d;
        var maxTabs = Twip.FromMillimeters(maxTabsInCm * 10d);

        while (true)
        {
            // Once every explicit stop has been used, int.MaxValue stands in for the next one, so
            // only default stops are added from then on.
            var tabStop = tabStopIndex < tabStopsCopy.Count ? tabStopsCopy[tabStopIndex] : new Twip(int.MaxValue);
            // Ends after 51 positions, or once both the next default stop and the next explicit
            // stop lie past the limit; with 720-twip spacing the last default stop is 23,760.
            if (tabPositions.Count > 50 || nextDefaultTabStop > maxTabs && tabStop > maxTabs)
                break;

            // Default stops are stored negated so the loop below can tell them apart from explicit
            // ones in the same sorted list.
            if (nextDefaultTabStop < tabStop)
            {
                tabPositions.Add(-nextDefaultTabStop);
                nextDefaultTabStop += defaultTabSpacing;
            }
            else
            {
                // An explicit stop is added as it is; one that lands exactly on a default
                // position, for example 1440 with 720 spacing, replaces that default stop instead
                // of duplicating it.
                tabPositions.Add(tabStop);
                tabStopIndex++;
                if (nextDefaultTabStop == tabStop)
                    nextDefaultTabStop += defaultTabSpacing;
            }
        }

        // Cannot be reached with a positive spacing, since the first pass always adds a stop below
        // the limit.
        if (tabPositions.Count == 0)
            return;

        var tabInfos = new TabFormattingInfo();
        foreach (var position in tabPositions)
        {
            // Default stops become AtlasDefaultTabInfo entries that carry the spacing, so
            // GetDefaultTabStopSpacing can recover it and GetTabStops can skip them on read-back.
            var tabInfo = position.IsNegative
                ? new AtlasDefaultTabInfo(-position.Value, TabAlignmentType.Left, TabLeaderType.None, false, defaultTabSpacing)
                : new TabInfo(position.Value, TabAlignmentType.Left, TabLeaderType.None, false);
            tabInfos.Add(tabInfo);
        }

        self.Tabs.SetTabs(tabInfos);
    }

    /// <summary>
    /// Reads a paragraph into an application ParagraphStyle, undoing the direction swaps made by
    /// ApplyParagraphStyle and clamping values the application model cannot hold.
    /// </summary>
    public static ParagraphStyle GetParagraphStyle(this Paragraph self)
    {
        // For right-to-left paragraphs the model's right indent is the reading-direction left
        // indent; negative indents are raised to zero.
        var leftIndentAsTwips = new Twip(self.RightToLeft ? self.RightIndent : self.LeftIndent);
        var leftIndentAsPositiveTwips = leftIndentAsTwips.AtLeast(Twip.Zero);
        var rightIndentAsTwips = new Twip(self.RightToLeft ? self.LeftIndent : self.RightIndent);
        var rightIndentAsPositiveTwips = rightIndentAsTwips.AtLeast(Twip.Zero);

        // Negative spacing before or after is raised to zero.
        var spacingBefore = new Twip(self.SpacingBefore);
        var positiveSpacingBefore = spacingBefore.AtLeast(Twip.Zero);
        var spacingAfter = new Twip(self.SpacingAfter);
        var positiveSpacingAfter = spacingAfter.AtLeast(Twip.Zero);

        var alignment = self.GetParagraphAlignment();

        var firstLineIndent = self.GetFirstLineIndent();
        // The first-line indent may not reach back past the start of the text; for a left-to-right
        // paragraph with left indent 360, a hanging indent of -720 becomes -360.
        var clampedFirstLineIndent = firstLineIndent.AtLeast((self.RightToLeft ? rightIndentAsPositiveTwips : leftIndentAsPositiveTwips).Negate());

        var lineSpacing = self.GetLineSpacing();

        var defaultTabStopSpacing = self.GetDefaultTabStopSpacing();
        var tabStops = self.GetTabStops();

        var direction = self.RightToLeft ? Direction.RightToLeft : Direction.LeftToRight;
        var semanticIntent = self.GetSemanticIntent();

        return new ParagraphStyle(
            leftIndentAsPositiveTwips, rightIndentAsPositiveTwips,
            positiveSpacingBefore, positiveSpacingAfter,
            alignment,
            clampedFirstLineIndent, lineSpacing,
            defaultTabStopSpacing, tabStops,
            direction, semanticIntent);
    }

    /// <summary>
    /// Physical Left and Right swap back for right-to-left paragraphs, and every justify variant,
    /// including Distributed and ThaiJustify, becomes plain Justify.
    /// </summary>
    private static Common.Text.DocumentModel.ParagraphAlignment GetParagraphAlignment(this Paragraph self) =>
        self.Alignment switch
        {
            DevExpress.XtraRichEdit.Model.ParagraphAlignment.Left => self.RightToLeft ? Common.Text.DocumentModel.ParagraphAlignment.Right : Common.Text.DocumentModel.ParagraphAlignment.Left,
            DevExpress.XtraRichEdit.Model.ParagraphAlignment.Right => self.RightToLeft ? Common.Text.DocumentModel.ParagraphAlignment.Left : Common.Text.DocumentModel.ParagraphAlignment.Right,
            DevExpress.XtraRichEdit.Model.ParagraphAlignment.Center => Common.Text.DocumentModel.ParagraphAlignment.Center,
            DevExpress.XtraRichEdit.Model.ParagraphAlignment.Justify or
                DevExpress.XtraRichEdit.Model.ParagraphAlignment.JustifyHigh or
                DevExpress.XtraRichEdit.Model.ParagraphAlignment.JustifyMedium or
                DevExpress.XtraRichEdit.Model.ParagraphAlignment.JustifyLow or
                DevExpress.XtraRichEdit.Model.ParagraphAlignment.ThaiJustify or
                DevExpress.XtraRichEdit.Model.ParagraphAlignment.Distributed
                => Common.Text.DocumentModel.ParagraphAlignment.Justify,
            _ => Common.Text.DocumentModel.ParagraphAlignment.Left
        };

    /// <summary>
    /// A paragraph without a style, or with a style name not in the map, gets SemanticIntent.None.
    /// </summary>
    private static SemanticIntent GetSemanticIntent(this Paragraph self) =>
        self.ParagraphStyle?.StyleName is { } styleName
            ? KnownStylesToSemanticIntentMap.GetValueOrFallback(styleName, SemanticIntent.None)
            : SemanticIntent.None;

    /// <summary>
    /// Case-insensitive map from known style names to intents; Heading7 to Heading9 all collapse to
    /// Heading6, and both quote styles map to Quote.
    /// </summary>
    private static Dictionary<string, SemanticIntent> GetKnownStylesToSemanticIntentMap() =>
        new(StringComparer.OrdinalIgnoreCase)
        {
            { KnownStyleNames.BlockText, SemanticIntent.Body },
            { KnownStyleNames.BodyText, SemanticIntent.Body },
            { KnownStyleNames.BodyText2, SemanticIntent.Body },
            { KnownStyleNames.BodyText3, SemanticIntent.Body },
            { KnownStyleNames.BodyTextFirstIndent, SemanticIntent.Body },
            { KnownStyleNames.BodyTextFirstIndent2, SemanticIntent.Body },
            { KnownStyleNames.BodyTextIndent, SemanticIntent.Body },
            { KnownStyleNames.BodyTextIndent2, SemanticIntent.Body },
            { KnownStyleNames.BodyTextIndent3, SemanticIntent.Body },
            { "Normal".NlsNeutral(), SemanticIntent.Body },
            { KnownStyleNames.NormalIndent, SemanticIntent.Body },
            { KnownStyleNames.NormalWeb, SemanticIntent.Body },
            { KnownStyleNames.PlainText, SemanticIntent.Body },
            { KnownStyleNames.Caption, SemanticIntent.Caption },
            { KnownStyleNames.Emphasis, SemanticIntent.Emphasized },
            { KnownStyleNames.Strong, SemanticIntent.Emphasized },
            { KnownStyleNames.Heading1, SemanticIntent.Heading1 },
            { KnownStyleNames.Heading2, SemanticIntent.Heading2 },
            { KnownStyleNames.Heading3, SemanticIntent.Heading3 },
            { KnownStyleNames.Heading4, SemanticIntent.Heading4 },
            { KnownStyleNames.Heading5, SemanticIntent.Heading5 },
            { KnownStyleNames.Heading6, SemanticIntent.Heading6 },
            { KnownStyleNames.Heading7, SemanticIntent.Heading6 },
            { KnownStyleNames.Heading8, SemanticIntent.Heading6 },
            { KnownStyleNames.Heading9, SemanticIntent.Heading6 },
            { "Quote".NlsNeutral(), SemanticIntent.Quote },
            { "Intense Quote".NlsNeutral(), SemanticIntent.Quote },
            { KnownStyleNames.Subtitle, SemanticIntent.Title2 },
            { KnownStyleNames.TOC1, SemanticIntent.LinkGroup },
            { KnownStyleNames.TOC2, SemanticIntent.LinkGroup },
            { KnownStyleNames.TOC3, SemanticIntent.LinkGroup },
            { KnownStyleNames.TOC4, SemanticIntent.LinkGroup },
            { KnownStyleNames.TOC5, SemanticIntent.LinkGroup },
            { KnownStyleNames.TOC6, SemanticIntent.LinkGroup },
            { KnownStyleNames.TOC7, SemanticIntent.LinkGroup },
            { KnownStyleNames.TOC8, SemanticIntent.LinkGroup },
            { KnownStyleNames.TOC9, SemanticIntent.LinkGroup },
            { KnownStyleNames.Title, SemanticIntent.Title },
        };

    /// <summary>
    /// The first-line indent is returned signed: positive for Indented, negative for Hanging, and
    /// zero for None or unknown types.
    /// </summary>
    private static Twip GetFirstLineIndent(this Paragraph self) =>
        self.FirstLineIndentType switch
        {
            ParagraphFirstLineIndent.None => Twip.Zero,
            ParagraphFirstLineIndent.Indented => new Twip(self.FirstLineIndent),
            ParagraphFirstLineIndent.Hanging => new Twip(-self.FirstLineIndent),
            _ => Twip.Zero
        };

    /// <summary>
    /// Preset spacings map to 1, 1.5 and 2 lines, multiples are clamped into the allowed range, and
    /// any other spacing type is reported as single.
    /// </summary>
    private static LineSpacing GetLineSpacing(this Paragraph self) =>
        self.LineSpacingType switch
        {
            ParagraphLineSpacing.Single => LineSpacing.Single,
            ParagraphLineSpacing.Sesquialteral => LineSpacing.FromLines(1.5),
            ParagraphLineSpacing.Double => LineSpacing.FromLines(2d),
            ParagraphLineSpacing.Multiple => LineSpacing.FromLinesClamped(self.LineSpacing),
            _ => LineSpacing.Single
        };

    /// <summary>
    /// Looks for the spacing in three places in order: a default-stop entry written by SetTabs,
    /// then the document's default tab width, then the application's default style.
    /// </summary>
    private static Twip GetDefaultTabStopSpacing(this Paragraph self)
    {
        // Only the first AtlasDefaultTabInfo is needed, because SetTabs gives every default stop
        // the same spacing.
        var tabs = self.GetTabs();
        if (tabs is not null)
        {
            for (var i = 0; i < tabs.Count; i++)
            {
                if (tabs[i] is AtlasDefaultTabInfo atlasDefaultTabInfo)
                    return atlasDefaultTabInfo.DefaultTabSpacing;
            }
        }

        // The document default is in model units and must be converted to twips; zero or a
        // negative width skips to the last fallback.
        var defaultTabWidth = self.DocumentModel.DocumentSettings.DefaultTabWidth;
        if (defaultTabWidth > 0)
            return new Twip(self.DocumentModel.UnitConverter.ModelUnitsToTwips(defaultTabWidth));

        return ParagraphStyle.Default.DefaultTabStopSpacing;
    }

    /// <summary>
    /// Tab entry that also remembers the default spacing used to generate it, which marks it as a
    /// default stop rather than an explicit one.
    /// </summary>
    private class AtlasDefaultTabInfo : TabInfo
    {
        /// <summary>
        /// Read only by GetDefaultTabStopSpacing.
        /// </summary>
        internal readonly Twip DefaultTabSpacing;

        public AtlasDefaultTabInfo(int position, TabAlignmentType alignment, TabLeaderType leader, bool deleted, Twip defaultTabSpacing) :
            base(position, alignment, leader, deleted) =>
            DefaultTabSpacing = defaultTabSpacing;
    }

    /// <summary>
    /// Returns only the explicit tab positions, in their stored order; default-stop entries are
    /// skipped.
    /// </summary>
    private static IReadOnlyList<Twip>? GetTabStops(this Paragraph self)
    {
        var tabs = self.GetTabs();
        if (tabs is not null)
        {
            var tabStops = new List<Twip>();
            for (var i = 0; i < tabs.Count; i++)
            {
                var tabInfo = tabs[i];
                if (tabInfo is AtlasDefaultTabInfo)
                    continue;

                var position = tabInfo.Position;
                // Stops at zero or at negative positions are dropped.
                if (position > 0)
                    tabStops.Add(new Twip(position));
            }

            return tabStops;
        }

        // Null, not an empty list, signals that the paragraph has no tab collection at all.
        return null;
    }

    /// <summary>
    /// Merges the run's own character properties over its parent properties, then resolves theme
    /// fonts with the caller's flags.
    /// </summary>
    public static MergedCharacterProperties GetMergedCharacterProperties(this TextRunBase self, CharacterPropertiesMergerFlags flags)
    {
        var merger = new CharacterPropertiesMerger(self.DocumentModel, self.CharacterProperties);
        // The parent chain is merged with flags of 0, so theme fonts are resolved only once, on
        // the final merged result.
        merger.Merge(self.GetParentMergedCharacterProperties(0));
        merger.ResolveThemeFonts(flags);

        return merger.MergedProperties;
    }

    /// <summary>
    /// Merges the run's character style over the paragraph's merged properties, so the style takes
    /// precedence over paragraph-level formatting.
    /// </summary>
    public static MergedCharacterProperties GetParentMergedCharacterProperties(this TextRunBase self, CharacterPropertiesMergerFlags flags)
    {
        var merger = new CharacterPropertiesMerger(self.DocumentModel, self.CharacterStyle.GetMergedCharacterProperties());
        merger.Merge(self.Paragraph.GetMergedCharacterProperties(0));
        merger.ResolveThemeFonts(flags);

        return merger.MergedProperties;
    }

    /// <summary>
    /// Builds the character formatting used to draw a paragraph's list number: the list level's own
    /// properties merged over those of the paragraph's last run.
    /// </summary>
    public static MergedCharacterProperties GetNumerationCharacterProperties(this Paragraph self, CharacterPropertiesMergerFlags flags)
    {
        // Assumes the paragraph is a list item; the numbering list index and level index select
        // the level definition.
        var listLevel = self.DocumentModel.NumberingLists[self.GetNumberingListIndex()].Levels[self.GetListLevelIndex()];

        var merger = new CharacterPropertiesMerger(self.DocumentModel, listLevel.CharacterProperties);
        var mergedProperties = self.PieceTable.Runs[self.LastRunIndex].GetMergedCharacterProperties(0);
        // Underline is not taken over from the run, so an underlined last run does not underline
        // the number.
        mergedProperties.Options.UseFontUnderlineType = false;
        merger.Merge(mergedProperties);
        merger.ResolveThemeFonts(flags);

        return merger.MergedProperties;
    }

    /// <summary>
    /// Inverse of ToNumberingFormat; a null result makes ToListItem render the number as fixed text
    /// instead of an ordered item.
    /// </summary>
    public static OrderedListStyle? ToOrderedListStyle(this NumberingFormat self) =>
        self switch
        {
            NumberingFormat.Decimal => OrderedListStyle.Decimal,
            NumberingFormat.DecimalZero => OrderedListStyle.DecimalLeadingZero,
            NumberingFormat.UpperLetter => OrderedListStyle.UpperAlpha,
            NumberingFormat.LowerLetter => OrderedListStyle.LowerAlpha,
            NumberingFormat.UpperRoman => OrderedListStyle.UpperRoman,
            NumberingFormat.LowerRoman => OrderedListStyle.LowerRoman,
            _ => null
        };

    /// <summary>
    /// Converts a list paragraph into either an ordered item, a format plus counter plus suffix, or
    /// an unordered item whose bullet or number text is already rendered.
    /// </summary>
    public static RENVETIX.ElsaTia.Common.Text.DocumentModel.ListItem ToListItem(this Paragraph self, PieceTableNumberingListCountersManager pieceTableNumberingListCounters)
    {
        var numberingListIndex = self.GetNumberingListIndex();
        var overrideListLevels = self.DocumentModel.NumberingLists[numberingListIndex].Levels;

        var listLevelIndex = self.GetListLevelIndex();
        var listLevelProperties = overrideListLevels[listLevelIndex].ListLevelProperties;

        var pattern = listLevelProperties.DisplayFormatString;
        // Produces the counters for every level up to this paragraph's level; the index of this
        // paragraph's level selects its own counter.
        var counters = pieceTableNumberingListCounters.CalculateNextCounters(self);

        var orderedListStyle = listLevelProperties.Format.ToOrderedListStyle();

        if (orderedListStyle.HasValue)
        {
            // An ordered item is produced only when the display format has a single placeholder
            // for its own level, such as "{0}." at level 0, which splits into "{0" and ".".
            var split = pattern.Split('}');
            if (split.Length == 2)
            {
                var prefix = split.First();
                // The character before the closing brace must equal the first digit of the level
                // index; a format with two placeholders, such as "{0}.{1}." at level 1, splits
                // into three parts and falls through.
                if (!string.IsNullOrEmpty(prefix) && prefix.Last() == listLevelIndex.ToString().First())
                {
                    // Text after the placeholder becomes the suffix, with trailing whitespace
                    // removed before the tab rule is applied.
                    var postfix = split.Last().TrimEnd();
                    // Add a tab after the numbering unless it already ends with one.
                    if (string.IsNullOrEmpty(postfix) || postfix[^1] != '\t')
                        postfix += "\t".NlsNeutral();

                    return new OrderedListItem(orderedListStyle.Value, counters[listLevelIndex], postfix);
                }
            }
        }

        // The fallback path renders the number as text, so it needs the language of the number's
        // formatting to choose number words or letters.
        var characterProperties = self.GetNumerationCharacterProperties(0);

        // Without a language in the merged properties, or with no culture set, English is used.
        LanguageId languageId;
        if (!characterProperties.Options.UseLangInfo)
            languageId = LanguageId.English; // The default this is patterned after.
        else
        {
            var cultureInfo = characterProperties.Info.LangInfo.Latin;
            if (cultureInfo == null)
                languageId = LanguageId.English; // The default this is patterned after.
            else
                languageId = CultureInfoToLanguageIdConverter.GetLanguageId(cultureInfo);
        }

        // Each level's counter is formatted with that level's own format; levels that are not
        // Decimal or DecimalZero are forced to Decimal when the current level asks for previous
        // levels as decimal.
        var args = new object[counters.Length];
        for (var i = 0; i < counters.Length; ++i)
        {
            var format = overrideListLevels[i].ListLevelProperties.Format;
            if (listLevelProperties.ConvertPreviousLevelNumberingToDecimal && format != NumberingFormat.Decimal && format != NumberingFormat.DecimalZero)
                format = NumberingFormat.Decimal;
            var converter = OrdinalBasedNumberConverter.CreateConverter(format, languageId);
            args[i] = converter.ConvertNumber(counters[i]);
        }

        // The display format is used as a composite format string, so "{0}.{1}." with counters 2
        // and 3 yields "2.3.".
        string textValue;
        try
        {
            // Format strings: http://msdn.microsoft.com/en-us/library/fht0f5be.aspx
            textValue = string.Format(pattern, args);
        }
        catch (Exception)
        {
            // If the format is invalid, the first level's text is used alone, and an empty string
            // if even that fails.
            try
            {
                textValue = (string)args[0];
            }
            catch (Exception)
            {
                textValue = string.Empty;
            }
        }

        // Add a tab after the numbering unless it already ends with one.
        if (string.IsNullOrEmpty(textValue) || textValue[^1] != '\t')
            textValue += "\t".NlsNeutral();

        // The result is wrapped as an unordered item because the number is already plain text at
        // this point.
        return new UnorderedListItem(textValue);
    }

    /// <summary>
    /// For right-to-left tables Left and Right swap, Center is kept, and everything else, including
    /// Right, becomes Left.
    /// </summary>
    public static TableRowAlignment ToTableRowAlignment(this HorizontalAlignment self, bool isRightToLeft = false)
    {
        if (isRightToLeft)
        {
            return self switch
            {
                HorizontalAlignment.Left => TableRowAlignment.Right,
                HorizontalAlignment.Center => TableRowAlignment.Center,
                _ => TableRowAlignment.Left
            };
        }
        
        return self switch
        {
            HorizontalAlignment.Left => TableRowAlignment.Left,
            HorizontalAlignment.Center => TableRowAlignment.Center,
            HorizontalAlignment.Right => TableRowAlignment.Right,
            _ => TableRowAlignment.Left
        };
    }

    /// <summary>
    /// Every border style except None is drawn as a single line.
    /// </summary>
    public static BorderLineStyle ToBorderLineStyle(this BorderStyle self) =>
        self switch
        {
            BorderStyle.None => BorderLineStyle.None,
            _ => BorderLineStyle.Single
        };

    /// <summary>
    /// The application's Middle corresponds to RichEdit's Center; unknown values default to Top.
    /// </summary>
    public static DevExpress.XtraRichEdit.Model.VerticalAlignment ToVerticalAlignment(this Common.Text.DocumentModel.VerticalAlignment self) =>
        self switch
        {
            Common.Text.DocumentModel.VerticalAlignment.Top => DevExpress.XtraRichEdit.Model.VerticalAlignment.Top,
            Common.Text.DocumentModel.VerticalAlignment.Middle => DevExpress.XtraRichEdit.Model.VerticalAlignment.Center,
            Common.Text.DocumentModel.VerticalAlignment.Bottom => DevExpress.XtraRichEdit.Model.VerticalAlignment.Bottom,
            _ => DevExpress.XtraRichEdit.Model.VerticalAlignment.Top
        };

    /// <summary>
    /// Reads a table's indent and alignment into a TableStyle; cell spacing is always reported as
    /// zero.
    /// </summary>
    public static TableStyle GetTableStyle(this TableInfo self)
    {
        var isRightToLeft = self.Table.TableProperties.RightToLeft;
        var alignment = self.GetAlignment();

        var left = Twip.Zero;
        var right = Twip.Zero;
        // The indent goes to the side the table is aligned to in reading direction, so a
        // right-to-left table aligned to logical Left gets it as its right indent.
        if (isRightToLeft)
        {
            if (alignment == HorizontalAlignment.Left)
                right = self.Table.TableIndent.ToTwips();
            else
                if (alignment == HorizontalAlignment.Right)
                left = self.Table.TableIndent.ToTwips();
        }
        else
        {
            if (alignment == HorizontalAlignment.Left)
                left = self.Table.TableIndent.ToTwips();
            else
                if (alignment == HorizontalAlignment.Right)
                right = self.Table.TableIndent.ToTwips();
        }

        // Both spacing values stay zero; the table's own cell spacing is not read.
        var unifiedCellSpacing = Twip.Zero;
        var cellSpacing = Twip.Zero;
        var direction = isRightToLeft ? Direction.RightToLeft : Direction.LeftToRight;

        // Negative indents are raised to zero, and centered tables end up with both indents at
        // zero.
        left = left.AtLeast(Twip.Zero);
        right = right.AtLeast(Twip.Zero);

        return new TableStyle(left, right, unifiedCellSpacing, cellSpacing, alignment, direction);
    }

    /// <summary>
    /// Collects a cell's vertical alignment, the four borders that are actually in effect, and its
    /// shading color into one TableCellStyle.
    /// </summary>
    public static TableCellStyle GetTableCellStyle(this TableCell self)
    {
        var verticalAlignment = self.VerticalAlignment.GetVerticalAlignment();

        var leftBorder = self.GetActualLeftCellBorder().GetBorder();
        var topBorder = self.GetActualTopCellBorder().GetBorder();
        var rightBorder = self.GetActualRightCellBorder().GetBorder();
        var bottomBorder = self.GetActualBottomCellBorder().GetBorder();

        var backColor = Common.Text.DocumentModel.Color.Default;
        // Only a valid shading index with a non-null entry supplies a background; otherwise the
        // default color is kept.
        if (self.DocumentModel.Cache.ShadingInfoCache.IsIndexValid(self.ShadingInfoIndex))
        {
            var info = self.DocumentModel.Cache.ShadingInfoCache[self.ShadingInfoIndex];
            if (info is not null)
                backColor = self.DocumentModel.GetColor(info.BackColorIndex).GetColor();
        }

        return new TableCellStyle(verticalAlignment, leftBorder, topBorder, rightBorder, bottomBorder, backColor);
    }

    /// <summary>
    /// Distribute is reported as Center, and physical Left and Right swap for right-to-left tables.
    /// </summary>
    private static HorizontalAlignment GetAlignment(this TableInfo self)
    {
        var isRightToLeft = self.Table.TableProperties.RightToLeft;

        return self.Table.TableAlignment switch
        {
            TableRowAlignment.Center or TableRowAlignment.Distribute => HorizontalAlignment.Center,
            TableRowAlignment.Left => isRightToLeft ? HorizontalAlignment.Right : HorizontalAlignment.Left,
            TableRowAlignment.Right => isRightToLeft ? HorizontalAlignment.Left : HorizontalAlignment.Right,
            _ => HorizontalAlignment.Left
        };
    }

    /// <summary>
    /// RichEdit's Center becomes the application's Middle; other values default to Top.
    /// </summary>
    private static Common.Text.DocumentModel.VerticalAlignment GetVerticalAlignment(this DevExpress.XtraRichEdit.Model.VerticalAlignment self) =>
        self switch
        {
            DevExpress.XtraRichEdit.Model.VerticalAlignment.Top => Common.Text.DocumentModel.VerticalAlignment.Top,
            DevExpress.XtraRichEdit.Model.VerticalAlignment.Center => Common.Text.DocumentModel.VerticalAlignment.Middle,
            DevExpress.XtraRichEdit.Model.VerticalAlignment.Bottom => Common.Text.DocumentModel.VerticalAlignment.Bottom,
            _ => Common.Text.DocumentModel.VerticalAlignment.Top
        };

    /// <summary>
    /// A border keeps its width, a simplified style and its resolved color.
    /// </summary>
    private static Border GetBorder(this BorderBase self)
    {
        var width = new Twip(self.Width);
        var style = self.Style.GetBorderStyle();
        var color = self.DocumentModel.GetColor(self.ColorIndex).GetColor();
        return new Border(width, style, color);
    }

    /// <summary>
    /// None and Nil mean no border; every other line style is reported as Brackets.
    /// </summary>
    private static BorderStyle GetBorderStyle(this BorderLineStyle self) =>
        self switch
        {
            BorderLineStyle.None or BorderLineStyle.Nil => BorderStyle.None,
            _ => BorderStyle.Brackets
        };
}
