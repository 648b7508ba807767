/*
 * RTF control words kept as string constants. Each constant holds only the backslash and the word,
 * with no trailing delimiter. A space, digit or following control word must therefore come after
 * it when written. Words that RTF defines with a numeric parameter, such as font, size, colour,
 * indent and spacing, are stored here without that number.
 */
namespace RENVETIX.ElsaTia.Common.Text.Destinations.Rtf
{
    internal static class ControlWords
    {
        /// <summary>
        /// Opens an RTF document; the 1 is the RTF major version.
        /// </summary>
        public const string Rtf = @"\rtf1";
        public const string CharsetAnsi = @"\ansi";
        public const string CharsetAnsiCodepage = @"\ansicpg";
        public const string Language = @"\lang";
        public const string Generator = @"\generator";
        /// <summary>
        /// Font table group; each entry is numbered with \f and tagged with one of the family words
        /// below.
        /// </summary>
        public const string FontTable = @"\fonttbl";
        public const string Font = @"\f";
        public const string FontFamilyDefault = @"\fnil";
        public const string FontFamilySerif = @"\froman";
        public const string FontFamilySansSerif = @"\fswiss";
        public const string FontFamilyMonospace = @"\fmodern";
        public const string FontFamilyBiDirectional = @"\fbidi";
        public const string FontAlternativeName = @"\falt";
        /// <summary>
        /// Colour table group; each entry is built from red, green and blue components, each from 0
        /// to 255 in RTF.
        /// </summary>
        public const string ColorTable = @"\colortbl";
        public const string ColorRedComponent = @"\red";
        public const string ColorGreenComponent = @"\green";
        public const string ColorBlueComponent = @"\blue";

        /// <summary>
        /// \pard restores default paragraph formatting, while \par ends the current paragraph.
        /// </summary>
        public const string ResetParagraphProperties = @"\pard";
        public const string NewParagraph = @"\par";

        public const string AlignLeft = @"\ql";
        public const string AlignCenter = @"\qc";
        public const string AlignRight = @"\qr";
        public const string AlignJustified = @"\qj";

        public const string LeftToRightPrecedence = @"\ltrpar";
        public const string RightToLeftPrecedence = @"\rtlpar";

        public const string SpacingBefore = @"\sb";
        public const string SpacingAfter = @"\sa";
        public const string LeftIndent = @"\li";
        public const string RightIndent = @"\ri";
        public const string FirstLineIndent = @"\fi";
        /// <summary>
        /// With \slmult1, \sl counts 240ths of a single line, so \sl360\slmult1 gives 1.5 lines.
        /// </summary>
        public const string SpaceBetweenLines = @"\sl";
        public const string LineSpacingMultiple = @"\slmult";

        /// <summary>
        /// \plain resets character formatting; the On/Off pairs set a toggle explicitly, and a bare
        /// \b or \i turns it on.
        /// </summary>
        public const string ResetCharacterProperties = @"\plain";
        public const string Bold = @"\b";
        public const string BoldOn = @"\b1";
        public const string BoldOff = @"\b0";
        public const string Italic = @"\i";
        public const string ItalicOn = @"\i1";
        public const string ItalicOff = @"\i0";
        public const string UnderlineNone = @"\ul0";
        public const string UnderlineSingle = @"\ul";
        public const string ScriptNormal = @"\nosupersub";
        public const string ScriptSuper = @"\super";
        public const string ScriptSub = @"\sub";
        public const string Strikethrough = @"\strike";
        public const string StrikethroughOn = @"\strike1";
        public const string StrikethroughOff = @"\strike0";
        public const string DoubleStrikethroughOn = @"\striked1";
        public const string DoubleStrikethroughOff = @"\striked0";
        /// <summary>
        /// RTF \fs counts half-points, so 12-point text is \fs24; \cf and \highlight take
        /// colour-table indexes.
        /// </summary>
        public const string FontSize = @"\fs";
        public const string ForegroundColor = @"\cf";
        public const string BackgroundColor = @"\highlight";
        public const string LeftToRightRun = @"\ltrch";
        public const string RightToLeftRun = @"\rtlch";

        /// <summary>
        /// Picture group: \picw and \pich give the source size, and \picwgoal and \pichgoal the
        /// desired size in twips.
        /// </summary>
        public const string Picture = @"\pict";
        public const string PictureTypePng = @"\pngblip";
        public const string PictureTypeJpeg = @"\jpegblip";
        public const string PictureWidth = @"\picw";
        public const string PictureHeight = @"\pich";
        public const string PictureDesiredWidth = @"\picwgoal";
        public const string PictureDesiredHeight = @"\pichgoal";

        /// <summary>
        /// \trowd starts a row definition with defaults, \cellx sets a cell's right edge in twips,
        /// and \intbl marks a paragraph as inside a table; \cell and \row close a cell and a row.
        /// </summary>
        public const string ResetTableRow = @"\trowd";
        public const string TableRowEnd = @"\row";
        public const string TableRowIndex = @"\irow";
        public const string TableRowIndex2 = @"\irowband";
        public const string TableCellEnd = @"\cell";
        public const string TableCellWidth = @"\cellx";
        public const string InTable = @"\intbl";
        public const string TableRowJustifyLeft = @"\trql";
        public const string TableRowJustifyCenter = @"\trqc";
        public const string TableRowJustifyRight = @"\trqr";
    }
}
