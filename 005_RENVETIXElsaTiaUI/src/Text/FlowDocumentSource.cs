using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using CharacterStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.CharacterStyle;
using Underline = RENVETIX.ElsaTia.Common.Text.DocumentModel.Underline;
using FontFamily = System.Windows.Media.FontFamily;
using FontStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.FontStyle;
using ListItem = System.Windows.Documents.ListItem;
using ModelColor = RENVETIX.ElsaTia.Common.Text.DocumentModel.Color;
using ModelFontFamily = RENVETIX.ElsaTia.Common.Text.DocumentModel.FontFamily;
using ParagraphStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphStyle;
using Table = System.Windows.Documents.Table;
using TableCell = System.Windows.Documents.TableCell;
using TableCellStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.TableCellStyle;

namespace RENVETIX.ElsaTia.UI.Text
{
    /// <summary>
    /// Reads a WPF <see cref="FlowDocument"/> into a text document: paragraphs, lists, tables,
    /// runs with their character formatting, images and hyperlinks. Text in the document's default
    /// font gets the model's default font, so it follows the user interface font.
    /// </summary>
    public class FlowDocumentSource : ISource
    {
        private readonly FlowDocument FlowDocument;
        private readonly FontFamily DefaultFontFamily;
        private readonly double PixelsPerDip;

        /// <summary>
        /// Creates a source for the specified document.
        /// </summary>
        /// <param name="flowDocument">The document to read.</param>
        /// <param name="defaultFontFamily">The font that stands for the model's default font.</param>
        /// <param name="pixelsPerDip">The device pixels per WPF unit of the monitor the document is shown on; embedded controls are rendered at this resolution.</param>
        public FlowDocumentSource(FlowDocument flowDocument, FontFamily defaultFontFamily, double pixelsPerDip)
        {
            FlowDocument = flowDocument ?? throw new ArgumentNullException(nameof(flowDocument));
            DefaultFontFamily = defaultFontFamily;
            PixelsPerDip = pixelsPerDip > 0 ? pixelsPerDip : 1.0;
        }

        /// <summary>
        /// Writes the whole document into the builder.
        /// </summary>
        public void Emit(DocumentBuilder builder)
        {
            builder.StartDocument();
            EmitBlocks(builder, FlowDocument.Blocks);
            builder.EndDocument();
        }

        private void EmitBlocks(DocumentBuilder builder, IEnumerable<Block> blocks)
        {
            foreach (var block in blocks)
            {
                switch (block)
                {
                    case Paragraph paragraph:
                        builder.StartParagraph(GetParagraphStyle(paragraph));
                        EmitInlines(builder, paragraph.Inlines);
                        break;
                    case List list:
                        EmitList(builder, list);
                        break;
                    case Table table:
                        EmitTable(builder, table);
                        break;
                    case Section section:
                        EmitBlocks(builder, section.Blocks);
                        break;
                    case BlockUIContainer container when container.Child != null:
                        builder.StartParagraph(GetParagraphStyle(container));
                        EmitElementImage(builder, container.Child);
                        break;
                }
            }
        }

        private void EmitList(DocumentBuilder builder, List list)
        {
            int number = list.StartIndex;
            foreach (ListItem item in list.ListItems)
            {
                bool first = true;
                foreach (var block in item.Blocks)
                {
                    if (first && block is Paragraph paragraph)
                    {
                        builder.StartListParagraph(GetParagraphStyle(paragraph), GetListItem(list.MarkerStyle, number), GetCharacterStyle(paragraph));
                        EmitInlines(builder, paragraph.Inlines);
                    }
                    else
                    {
                        EmitBlocks(builder, new[] { block });
                    }

                    first = false;
                }

                number++;
            }
        }

        private static global::RENVETIX.ElsaTia.Common.Text.DocumentModel.ListItem GetListItem(TextMarkerStyle markerStyle, int number)
        {
            switch (markerStyle)
            {
                case TextMarkerStyle.Decimal:
                    return new OrderedListItem(OrderedListStyle.Number, number);
                case TextMarkerStyle.LowerLatin:
                    return new OrderedListItem(OrderedListStyle.LowerAlpha, number);
                case TextMarkerStyle.UpperLatin:
                    return new OrderedListItem(OrderedListStyle.UpperAlpha, number);
                case TextMarkerStyle.LowerRoman:
                    return new OrderedListItem(OrderedListStyle.LowerRoman, number);
                default:
                    return UnorderedListItem.Bullet;
            }
        }

        private void EmitTable(DocumentBuilder builder, Table table)
        {
            var rows = table.RowGroups.SelectMany(group => group.Rows).ToList();
            int columnCount = Math.Max(table.Columns.Count, rows.Select(row => row.Cells.Sum(cell => Math.Max(1, cell.ColumnSpan))).DefaultIfEmpty(0).Max());
            if (columnCount == 0)
            {
                return;
            }

            var columns = new List<TableColumnDefinition>();
            for (int i = 0; i < columnCount; i++)
            {
                double width = i < table.Columns.Count && table.Columns[i].Width.IsAbsolute ? table.Columns[i].Width.Value : 100;
                columns.Add(new TableColumnDefinition(Twip.FromPixels(width)));
            }

            builder.StartTable(TableStyle.Default, columns);
            foreach (var row in rows)
            {
                builder.StartTableRow();
                foreach (var cell in row.Cells)
                {
                    var style = cell.BorderThickness == default ? TableCellStyle.DefaultNoBorder : TableCellStyle.DefaultSingleBorder;
                    builder.StartTableCell(style, Math.Max(1, cell.ColumnSpan), Math.Max(1, cell.RowSpan));
                    if (cell.Blocks.Count == 0)
                    {
                        builder.StartParagraph(ParagraphStyle.Default);
                    }

                    EmitBlocks(builder, cell.Blocks);
                }
            }

            builder.EndTable();
        }

        private void EmitInlines(DocumentBuilder builder, InlineCollection inlines)
        {
            foreach (var inline in inlines)
            {
                switch (inline)
                {
                    case Run run:
                        if (!string.IsNullOrEmpty(run.Text))
                        {
                            builder.EmitTextRun(GetCharacterStyle(run), run.Text);
                        }

                        break;
                    case LineBreak lineBreak:
                        builder.EmitTextRun(GetCharacterStyle(lineBreak), "\n");
                        break;
                    case Hyperlink hyperlink:
                        string href = hyperlink.NavigateUri?.OriginalString;
                        if (string.IsNullOrEmpty(href))
                        {
                            EmitInlines(builder, hyperlink.Inlines);
                            break;
                        }

                        builder.StartHyperlink(href);
                        EmitInlines(builder, hyperlink.Inlines);
                        builder.EndHyperlink();
                        break;
                    case Span span:
                        EmitInlines(builder, span.Inlines);
                        break;
                    case InlineUIContainer container when container.Child != null:
                        EmitElementImage(builder, container.Child);
                        break;
                }
            }
        }

        /// <summary>
        /// Emits an image as PNG; a control other than an image is rendered at the monitor's resolution.
        /// </summary>
        private void EmitElementImage(DocumentBuilder builder, UIElement element)
        {
            BitmapSource bitmap = (element as Image)?.Source as BitmapSource;
            double width;
            double height;
            if (element is FrameworkElement frameworkElement && frameworkElement.ActualWidth > 0 && frameworkElement.ActualHeight > 0)
            {
                width = frameworkElement.ActualWidth;
                height = frameworkElement.ActualHeight;
            }
            else if (bitmap != null)
            {
                width = bitmap.Width;
                height = bitmap.Height;
            }
            else
            {
                return;
            }

            if (bitmap == null)
            {
                var rendered = new RenderTargetBitmap((int)Math.Ceiling(width * PixelsPerDip), (int)Math.Ceiling(height * PixelsPerDip), 96 * PixelsPerDip, 96 * PixelsPerDip, PixelFormats.Pbgra32);
                rendered.Render(element);
                bitmap = rendered;
            }

            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            byte[] data;
            using (var stream = new MemoryStream())
            {
                encoder.Save(stream);
                data = stream.ToArray();
            }

            builder.EmitImage(Twip.FromPixels(width), Twip.FromPixels(height), ImageType.Png, ImageData.FromStream(() => new MemoryStream(data, false)));
        }

        private static ParagraphStyle GetParagraphStyle(Block block)
        {
            var alignment = block.TextAlignment switch
            {
                TextAlignment.Center => ParagraphAlignment.Center,
                TextAlignment.Right => ParagraphAlignment.Right,
                TextAlignment.Justify => ParagraphAlignment.Justify,
                _ => ParagraphAlignment.Left
            };
            double firstLineIndent = block is Paragraph paragraph && !double.IsNaN(paragraph.TextIndent) ? paragraph.TextIndent : 0;
            Thickness margin = block.Margin;

            return ParagraphStyle.Default
                .DeriveWithIndent(Twip.FromPixels(Positive(margin.Left)), Twip.FromPixels(Positive(margin.Right)), Twip.FromPixels(firstLineIndent))
                .DeriveWithSpacing(Twip.FromPixels(Positive(margin.Top)), Twip.FromPixels(Positive(margin.Bottom)))
                .DeriveWithAlignment(alignment);
        }

        private static double Positive(double value)
        {
            return double.IsNaN(value) || value < 0 ? 0 : value;
        }

        private CharacterStyle GetCharacterStyle(TextElement element)
        {
            ModelFontFamily fontFamily = ModelFontFamily.Default;
            string fontName = element.FontFamily?.Source;
            if (!string.IsNullOrEmpty(fontName) && (DefaultFontFamily == null || fontName != DefaultFontFamily.Source))
            {
                fontFamily = new ModelFontFamily(fontName, GenericFont.UserInterface);
            }

            var fontStyle = FontStyle.Normal;
            if (element.FontWeight >= FontWeights.SemiBold)
            {
                fontStyle |= FontStyle.Bold;
            }

            if (element.FontStyle == FontStyles.Italic || element.FontStyle == FontStyles.Oblique)
            {
                fontStyle |= FontStyle.Italic;
            }

            var underline = Underline.None;
            for (DependencyObject current = element; current is Inline inline; current = inline.Parent)
            {
                if (inline.TextDecorations != null && inline.TextDecorations.Any(decoration => decoration.Location == TextDecorationLocation.Underline))
                {
                    underline = Underline.Single;
                    break;
                }
            }

            ModelColor color = ModelColor.Default;
            if (element.Foreground is SolidColorBrush foreground && !(FlowDocument.Foreground is SolidColorBrush documentForeground && documentForeground.Color == foreground.Color))
            {
                color = ToModelColor(foreground.Color);
            }

            ModelColor background = ModelColor.Default;
            if (element.Background is SolidColorBrush backgroundBrush && backgroundBrush.Color.A != 0)
            {
                background = ToModelColor(backgroundBrush.Color);
            }

            return new CharacterStyle(fontFamily, FontSize.FromPixelsClamped(element.FontSize), fontStyle, underline, TextEffects.None, color, background);
        }

        private static ModelColor ToModelColor(System.Windows.Media.Color color)
        {
            return ModelColor.FromArgb(color.A, color.R, color.G, color.B);
        }
    }
}
