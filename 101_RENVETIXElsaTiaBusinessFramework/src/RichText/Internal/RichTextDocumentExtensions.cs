/*
 * Copies model styling onto Aspose objects: borders, paragraph formats and fonts. Each method
 * overwrites the Aspose properties it touches with the model values, converting model lengths to
 * points through ToPoints. RichTextDocumentTable calls SetBorder, NewParagraph and SetupFont while
 * it writes out table cells.
 */
using Aspose.Words;
using Aspose.Words.Tables;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using Color = System.Drawing.Color;
using ParagraphAlignment = RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphAlignment;
using Underline = RENVETIX.ElsaTia.Common.Text.DocumentModel.Underline;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal
{
    public static class RichTextDocumentExtensions
    {
        public static void SetBorder(this Aspose.Words.Border asposeBorder, RENVETIX.ElsaTia.Common.Text.DocumentModel.Border border)
        {
            // Any style other than Single removes the line.
            asposeBorder.LineStyle = border.Style == BorderStyle.Single ? LineStyle.Single : LineStyle.None;
            asposeBorder.Color = Color.FromArgb(border.Color.Value);
            asposeBorder.LineWidth = border.Width.ToPoints(); // asposeBorder.LineWidth is points
        }

        public static void NewParagraph(this ParagraphFormat paragraphFormat, IParagraph paragraph, Document document)
        {
            var formatStyle = paragraph.ParagraphStyle;
            // Any alignment not listed here, Left included, maps to Left.
            switch (formatStyle.Alignment)
            {
                case ParagraphAlignment.Center:
                    paragraphFormat.Alignment = Aspose.Words.ParagraphAlignment.Center;
                    break;
                case ParagraphAlignment.Justify:
                    paragraphFormat.Alignment = Aspose.Words.ParagraphAlignment.Justify;
                    break;
                case ParagraphAlignment.Right:
                    paragraphFormat.Alignment = Aspose.Words.ParagraphAlignment.Right;
                    break;
                default:
                    paragraphFormat.Alignment = Aspose.Words.ParagraphAlignment.Left;
                    break;
            }

            paragraphFormat.Bidi = formatStyle.Direction == Direction.RightToLeft;

            // DefaultTabStop belongs to the whole document, so every paragraph formatted here
            // overwrites it and the last one formatted decides its value.
            document.DefaultTabStop = formatStyle.DefaultTabStopSpacing.ToPoints(); // document.DefaultTabStop is points
            // Multiple spacing counts in units of DefaultLineHeightPoints per line; for example,
            // 1.5 lines gives 1.5 × 12 = 18.
            paragraphFormat.LineSpacing = formatStyle.LineSpacing.Lines * RichTextDocumentConstants.DefaultLineHeightPoints;
            paragraphFormat.LineSpacingRule = Aspose.Words.LineSpacingRule.Multiple;

            paragraphFormat.FirstLineIndent = formatStyle.FirstLineIndent.ToPoints();  // paragraphFormat.FirstLineIndent is points
            paragraphFormat.LeftIndent = formatStyle.LeftIndent.ToPoints(); // paragraphFormat.LeftIndent is points
            paragraphFormat.RightIndent = formatStyle.RightIndent.ToPoints();  // paragraphFormat.RightIndent is points
            paragraphFormat.SpaceBefore = formatStyle.SpacingBefore.ToPoints();  // paragraphFormat.SpaceBefore is points
            paragraphFormat.SpaceAfter = formatStyle.SpacingAfter.ToPoints();  // paragraphFormat.SpaceAfter is points

            // Tab stops are added to those the format already has, each left-aligned with no
            // leader.
            foreach (var tabStop in formatStyle.TabStops)
            {
                paragraphFormat.TabStops.Add((double)tabStop.ToPoints(), TabAlignment.Left, TabLeader.None);  // paragraphFormat.TabStops.Add() take points
            }
        }

        public static void SetupFont(this Aspose.Words.Font font, CharacterStyle characterStyle, bool isRightToLeft)
        {
            font.Color = Color.FromArgb(characterStyle.Color.Value);
            font.HighlightColor = Color.FromArgb(characterStyle.Background.Value);

            font.Bidi = isRightToLeft;

            // Right-to-left text sets only the Bi variants of bold, italic, name and size, and the
            // plain properties keep their previous values; left-to-right text does the reverse.
            if (isRightToLeft)
            {
                font.BoldBi = (characterStyle.FontStyle & FontStyle.Bold) != 0;
                font.ItalicBi = (characterStyle.FontStyle & FontStyle.Italic) != 0;
                // A null primary font leaves the current font name in place.
                if (characterStyle.FontFamily.PrimaryFont != null)
                {
                    font.NameBi = characterStyle.FontFamily.PrimaryFont;
                }
                font.SizeBi = characterStyle.FontSize.Points;
            }
            else
            {
                font.Bold = (characterStyle.FontStyle & FontStyle.Bold) != 0;
                font.Italic = (characterStyle.FontStyle & FontStyle.Italic) != 0;
                if (characterStyle.FontFamily.PrimaryFont != null)
                {
                    font.Name = characterStyle.FontFamily.PrimaryFont;
                }

                font.Size = characterStyle.FontSize.Points;
            }

            // Only a single underline is carried over; every other model underline value becomes
            // none.
            font.Underline = characterStyle.Underline == Underline.Single ? Aspose.Words.Underline.Single : Aspose.Words.Underline.None;
            font.StrikeThrough = characterStyle.Effects.StrikeTrough == Common.Text.DocumentModel.StrikeTrough.Single;
            // Script holds a single value, so subscript and superscript are never set together.
            font.Subscript = characterStyle.Effects.Script == Common.Text.DocumentModel.Script.Subscript;
            font.Superscript = characterStyle.Effects.Script == Common.Text.DocumentModel.Script.Superscript;
        }
    }
}
