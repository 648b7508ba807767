using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.UI.I18N.I18N;
using Border = RENVETIX.ElsaTia.Common.Text.DocumentModel.Border;
using CharacterStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.CharacterStyle;
using Underline = RENVETIX.ElsaTia.Common.Text.DocumentModel.Underline;
using FontFamily = System.Windows.Media.FontFamily;
using FontStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.FontStyle;
using ListItem = System.Windows.Documents.ListItem;
using ModelColor = RENVETIX.ElsaTia.Common.Text.DocumentModel.Color;
using ParagraphStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphStyle;
using Table = System.Windows.Documents.Table;
using TableCell = System.Windows.Documents.TableCell;
using TableRow = System.Windows.Documents.TableRow;

namespace RENVETIX.ElsaTia.UI.Text
{
    /// <summary>
    /// Writes a text document into a WPF <see cref="FlowDocument"/>: paragraphs, lists, tables,
    /// text runs with their character style, images and hyperlinks. Bookmarks have no counterpart
    /// in a flow document and are left out.
    /// </summary>
    public class FlowDocumentDestination : IDestination
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        private readonly FontFamily DefaultFontFamily;

        // Where blocks go: the document, or the cell that is open.
        private readonly Stack<BlockCollection> BlockTargets = new Stack<BlockCollection>();

        // Where inlines go: the open paragraph, or the hyperlink that is open in it.
        private readonly Stack<InlineCollection> InlineTargets = new Stack<InlineCollection>();

        private List CurrentList;
        private Table CurrentTable;
        private TableRow CurrentRow;

        /// <summary>
        /// Creates a destination that writes into a new document whose default font is the specified one.
        /// </summary>
        public FlowDocumentDestination(FontFamily fontFamily)
        {
            DefaultFontFamily = fontFamily;
            Document = CreateEmptyDocument(fontFamily);
            BlockTargets.Push(Document.Blocks);
        }

        /// <summary>
        /// The document written so far.
        /// </summary>
        public FlowDocument Document { get; }

        /// <summary>
        /// Creates a document without content whose default font is the specified one.
        /// </summary>
        public static FlowDocument CreateEmptyDocument(FontFamily fontFamily)
        {
            var document = new FlowDocument();
            if (fontFamily != null)
            {
                document.FontFamily = fontFamily;
            }

            return document;
        }

        /// <summary>
        /// Shows the target of the hyperlink and how to follow it as its tool tip.
        /// </summary>
        public static void SetToolTip(Hyperlink hyperlink)
        {
            if (hyperlink == null)
            {
                return;
            }

            var textBlock = new TextBlock();
            if (hyperlink.NavigateUri != null)
            {
                textBlock.Inlines.Add(new Run(hyperlink.NavigateUri.OriginalString));
                textBlock.Inlines.Add(new LineBreak());
            }

            textBlock.Inlines.Add(new Run(UiStrings.FlowDocumentDestination__SetToolTip__ctor_Run));
            hyperlink.ToolTip = textBlock;
        }

        void IDestination.SetUpstreamContext(IUpstreamContext upstreamContext)
        {
        }

        void IDestination.StartDocument(IDocument document)
        {
        }

        void IDestination.EndDocument(IDocument document)
        {
        }

        void IDestination.RegisterParagraphStyle(ParagraphStyle paragraphStyle, int paragraphStyleId)
        {
        }

        void IDestination.RegisterCharacterStyle(CharacterStyle characterStyle, int characterStyleId)
        {
        }

        void IDestination.RegisterTableStyle(TableStyle tableStyle, int tableStyleId)
        {
        }

        void IDestination.RegisterTableCellStyle(TableCellStyle tableCellStyle, int tableCellStyleId)
        {
        }

        void IDestination.StartParagraph(IParagraph paragraph)
        {
            CurrentList = null;
            var block = CreateParagraph(paragraph.ParagraphStyle);
            BlockTargets.Peek().Add(block);
            InlineTargets.Push(block.Inlines);
        }

        void IDestination.EndParagraph(IParagraph paragraph)
        {
            InlineTargets.Clear();
        }

        void IDestination.StartListParagraph(IListParagraph paragraph)
        {
            bool ordered = paragraph.ListItem is OrderedListItem;
            bool orderedList = CurrentList != null && CurrentList.MarkerStyle == TextMarkerStyle.Decimal;
            if (CurrentList == null || ordered != orderedList)
            {
                CurrentList = new List { MarkerStyle = ordered ? TextMarkerStyle.Decimal : TextMarkerStyle.Disc };
                if (paragraph.ListItem is OrderedListItem orderedItem)
                {
                    CurrentList.StartIndex = Math.Max(1, orderedItem.Value);
                }

                BlockTargets.Peek().Add(CurrentList);
            }

            var block = CreateParagraph(paragraph.ParagraphStyle);
            // The list draws the marker and indents the item itself.
            block.Margin = new Thickness(0, block.Margin.Top, block.Margin.Right, block.Margin.Bottom);
            block.TextIndent = 0;
            CurrentList.ListItems.Add(new ListItem(block));
            InlineTargets.Push(block.Inlines);
        }

        void IDestination.EndListParagraph(IListParagraph paragraph)
        {
            InlineTargets.Clear();
        }

        void IDestination.EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
        {
        }

        void IDestination.StartTable(ITable table)
        {
            CurrentList = null;
            CurrentTable = new Table { CellSpacing = 0 };
            CurrentTable.RowGroups.Add(new TableRowGroup());
            BlockTargets.Peek().Add(CurrentTable);
        }

        void IDestination.EndTable(ITable table)
        {
            CurrentTable = null;
            CurrentRow = null;
        }

        void IDestination.StartTableRow(ITableRow row)
        {
            CurrentRow = new TableRow();
            CurrentTable?.RowGroups[0].Rows.Add(CurrentRow);
        }

        void IDestination.EndTableRow(ITableRow row)
        {
        }

        void IDestination.StartTableCell(ITableCell cell)
        {
            var tableCell = new TableCell
            {
                ColumnSpan = Math.Max(1, cell.ColumnSpan),
                RowSpan = Math.Max(1, cell.RowSpan),
                BorderBrush = Brushes.Gray,
                BorderThickness = new Thickness(BorderWidth(cell.LeftBorder), BorderWidth(cell.TopBorder), BorderWidth(cell.RightBorder), BorderWidth(cell.BottomBorder)),
                Padding = new Thickness(2)
            };
            CurrentRow?.Cells.Add(tableCell);
            BlockTargets.Push(tableCell.Blocks);
        }

        void IDestination.EndTableCell(ITableCell cell)
        {
            CurrentList = null;
            if (BlockTargets.Count > 1)
            {
                BlockTargets.Pop();
            }
        }

        void IDestination.MergedTableCell(IMergedTableCell cell)
        {
            // Covered by the column and row span of the cell it is merged into.
        }

        void IDestination.SkippedTableCell(ISkippedTableCell cell)
        {
            // Covered by the column and row span of the cell it is merged into.
        }

        void IDestination.EmitTextRun(ITextRun text)
        {
            if (InlineTargets.Count == 0)
            {
                return;
            }

            var run = new Run(text.Text.Replace('\u2028', '\n'));
            ApplyCharacterStyle(run, text.CharacterStyle);
            if (text.IsRightToLeft)
            {
                run.FlowDirection = FlowDirection.RightToLeft;
            }

            InlineTargets.Peek().Add(run);
        }

        void IDestination.EmitImage(IImageRun image)
        {
            if (InlineTargets.Count == 0 || image.ImageData == null)
            {
                return;
            }

            try
            {
                var bitmap = new BitmapImage();
                using (Stream stream = image.ImageData.GetData())
                {
                    bitmap.BeginInit();
                    bitmap.CacheOption = BitmapCacheOption.OnLoad;
                    bitmap.StreamSource = stream;
                    bitmap.EndInit();
                }

                bitmap.Freeze();
                var imageControl = new Image { Source = bitmap, Stretch = Stretch.Fill };
                if (image.Width.IsPositive && image.Height.IsPositive)
                {
                    imageControl.Width = image.Width.Pixels;
                    imageControl.Height = image.Height.Pixels;
                }

                InlineTargets.Peek().Add(new InlineUIContainer(imageControl));
            }
            catch (Exception exception) when (exception is IOException || exception is NotSupportedException || exception is InvalidOperationException)
            {
                Log.Warn(exception, "Image of run {0} could not be read".NlsNeutral(), image.RunId);
            }
        }

        void IDestination.StartHyperlink(IHyperlinkStart hyperlink)
        {
            if (InlineTargets.Count == 0)
            {
                return;
            }

            var link = new Hyperlink();
            if (Uri.TryCreate(hyperlink.Href, UriKind.RelativeOrAbsolute, out Uri uri))
            {
                link.NavigateUri = uri;
            }

            SetToolTip(link);
            InlineTargets.Peek().Add(link);
            InlineTargets.Push(link.Inlines);
        }

        void IDestination.EndHyperlink(IHyperlinkEnd hyperlink)
        {
            if (InlineTargets.Count > 1)
            {
                InlineTargets.Pop();
            }
        }

        void IDestination.StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
        {
        }

        void IDestination.EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
        {
        }

        void IDestination.CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
        {
        }

        private static Paragraph CreateParagraph(ParagraphStyle style)
        {
            var paragraph = new Paragraph();
            if (style == null)
            {
                return paragraph;
            }

            paragraph.Margin = new Thickness(style.LeftIndent.Pixels, style.SpacingBefore.Pixels, style.RightIndent.Pixels, style.SpacingAfter.Pixels);
            paragraph.TextIndent = style.FirstLineIndent.Pixels;
            paragraph.TextAlignment = style.Alignment switch
            {
                ParagraphAlignment.Center => TextAlignment.Center,
                ParagraphAlignment.Right => TextAlignment.Right,
                ParagraphAlignment.Justify => TextAlignment.Justify,
                _ => TextAlignment.Left
            };
            return paragraph;
        }

        private void ApplyCharacterStyle(TextElement element, CharacterStyle style)
        {
            if (style == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(style.FontFamily.PrimaryFont))
            {
                element.FontFamily = new FontFamily(style.FontFamily.PrimaryFont);
            }
            else if (DefaultFontFamily != null)
            {
                element.FontFamily = DefaultFontFamily;
            }

            element.FontSize = style.FontSize.Pixels;
            if ((style.FontStyle & FontStyle.Bold) != 0)
            {
                element.FontWeight = FontWeights.Bold;
            }

            if ((style.FontStyle & FontStyle.Italic) != 0)
            {
                element.FontStyle = FontStyles.Italic;
            }

            if (style.Underline != Underline.None && element is Inline inline)
            {
                inline.TextDecorations = TextDecorations.Underline;
            }

            if (!style.Color.IsDefault)
            {
                element.Foreground = new SolidColorBrush(ToMediaColor(style.Color));
            }

            if (!style.Background.IsDefault)
            {
                element.Background = new SolidColorBrush(ToMediaColor(style.Background));
            }
        }

        private static double BorderWidth(Border border)
        {
            return border == null || border.Equals(Border.None) ? 0 : 1;
        }

        private static System.Windows.Media.Color ToMediaColor(ModelColor color)
        {
            return System.Windows.Media.Color.FromArgb(color.Alpha, color.Red, color.Green, color.Blue);
        }
    }
}
