/*
 * RTF control words as string constants; the verbatim strings keep the leading backslash
 * literally. Words that take a numeric parameter, such as \f, \fs, \cf or \sb, need the number
 * appended directly. Every word must then be followed by a space or a non-letter, because RTF
 * reads a space after a control word as its delimiter and drops it.
 */
namespace RENVETIX.ElsaTia.Common.Text.Destinations.Rtf
{
    static class ControlWords
    {
        /// <summary>
        /// Must open the document, directly after the outer opening brace.
        /// </summary>
        public const string Rtf = @"\rtf1";

        public const string CharsetAnsi = @"\ansi";
        /// <summary>
        /// Takes the ANSI code page number as parameter, for example \ansicpg1252.
        /// </summary>
        public const string CharsetAnsiCodepage = @"\ansicpg";

        public const string Language = @"\lang";
        public const string Generator = @"\generator";

        public const string FontTable = @"\fonttbl";
        /// <summary>
        /// Followed by a font number that refers to an entry defined in the \fonttbl group.
        /// </summary>
        public const string Font = @"\f";
        public const string FontFamilyDefault = @"\fnil";
        public const string FontFamilySerif = @"\froman";
        public const string FontFamilySansSerif = @"\fswiss";
        public const string FontFamilyMonospace = @"\fmodern";
        public const string FontFamilyBiDirectional = @"\fbidi";
        public const string FontAlternativeName = @"\falt";

        /// <summary>
        /// Color table entries are \redN\greenN\blueN (0 to 255) ended by a semicolon; \cf and
        /// \highlight refer to them by index.
        /// </summary>
        public const string ColorTable = @"\colortbl";
        public const string ColorRedComponent = @"\red";
        public const string ColorGreenComponent = @"\green";
        public const string ColorBlueComponent = @"\blue";

        /// <summary>
        /// Resets paragraph formatting to defaults, so alignment, spacing and indents must be
        /// written again after it.
        /// </summary>
        public const string ResetParagraphProperties = @"\pard";
        public const string NewParagraph = @"\par";
        public const string AlignLeft = @"\ql";
        public const string AlignCenter = @"\qc";
        public const string AlignRight = @"\qr";
        public const string AlignJustified = @"\qj";
        public const string LeftToRightPrecedence = @"\ltrpar";
        public const string RightToLeftPrecedence = @"\rtlpar";

        /// <summary>
        /// Spacing and indent values are in twips, 1440 per inch.
        /// </summary>
        public const string SpacingBefore = @"\sb";
        public const string SpacingAfter = @"\sa";

        public const string LeftIndent = @"\li";
        public const string RightIndent = @"\ri";
        public const string FirstLineIndent = @"\fi";

        public const string SpaceBetweenLines = @"\sl";
        /// <summary>
        /// With \slmult1 the \sl value is a multiple of single spacing in 240ths, so \sl360\slmult1
        /// is 1.5 lines.
        /// </summary>
        public const string LineSpacingMultiple = @"\slmult";

        /// <summary>
        /// Resets character formatting to defaults.
        /// </summary>
        public const string ResetCharacterProperties = @"\plain";
        /// <summary>
        /// A toggle word given alone turns the property on, the same as \b1.
        /// </summary>
        public const string Bold = @"\b";
        public const string BoldOn = @"\b1";
        public const string BoldOff = @"\b0";
        public const string Italic = @"\i";
        public const string ItalicOn = @"\i1";
        public const string ItalicOff = @"\i0";
        /// <summary>
        /// Turns off all underlining.
        /// </summary>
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
        /// Font size in half-points: \fs24 is 12 pt.
        /// </summary>
        public const string FontSize = @"\fs";
        public const string ForegroundColor = @"\cf";
        public const string BackgroundColor = @"\highlight";

        public const string LeftToRightRun = @"\ltrch";
        public const string RightToLeftRun = @"\rtlch";

        public const string Picture = @"\pict";
        public const string PictureTypePng = @"\pngblip";
        public const string PictureTypeJpeg = @"\jpegblip";
        /// <summary>
        /// For bitmap pictures such as PNG or JPEG, \picw and \pich are in pixels.
        /// </summary>
        public const string PictureWidth = @"\picw";
        public const string PictureHeight = @"\pich";
        /// <summary>
        /// Desired display size in twips.
        /// </summary>
        public const string PictureDesiredWidth = @"\picwgoal";
        public const string PictureDesiredHeight = @"\pichgoal";

        /// <summary>
        /// Starts each row definition by resetting row properties to defaults.
        /// </summary>
        public const string ResetTableRow = @"\trowd";
        public const string TableRowEnd = @"\row";
        public const string TableRowIndex = @"\irow";
        public const string TableRowIndex2 = @"\irowband";
        public const string TableCellEnd = @"\cell";
        /// <summary>
        /// Gives a cell's right boundary in twips, not its width, so successive cells in a row
        /// carry growing values.
        /// </summary>
        public const string TableCellWidth = @"\cellx";
        public const string InTable = @"\intbl";
        public const string TableRowJustifyLeft = @"\trql";
        public const string TableRowJustifyCenter = @"\trqc";
        public const string TableRowJustifyRight = @"\trqr";
    }
}
