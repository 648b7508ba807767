/*
 * Converts a stream of document-generation events (paragraphs, text runs, hyperlinks, images,
 * tables) into an Aspose.Words Document by driving a DocumentBuilder. Outside tables, text is
 * written straight through the builder; inside a table, each run goes to the innermost
 * RichTextDocumentTable on a stack, and when that table ends its finished Aspose table is placed
 * into the document tree. The current paragraph, the active hyperlink href and the table stack are
 * shared state between callbacks, so events must arrive in properly nested start/end order.
 * ConvertSourceToWordFile runs a source through a builder that wraps this destination and saves
 * the result as DOCX.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Saving;
using Aspose.Words.Tables;
using RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using CellMerge = RENVETIX.ElsaTia.Common.Text.Generation.CellMerge;
using CharacterStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.CharacterStyle;
using Document = Aspose.Words.Document;
using DocumentBuilder = Aspose.Words.DocumentBuilder;
using LineStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.LineStyle;
using Paragraph = RENVETIX.ElsaTia.Common.Text.Generation.Paragraph;
using Path = System.IO.Path;
using TableStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.TableStyle;
using TabAlignment = RENVETIX.ElsaTia.Common.Text.DocumentModel.TabAlignment;
using TabLeader = RENVETIX.ElsaTia.Common.Text.DocumentModel.TabLeader;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText
{
    public sealed class RichTextDocumentDestination : IDestination
    {
        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        private readonly Document       Document;
        private readonly DocumentBuilder DocumentBuilder;
        /// <summary>
        /// Holds the tables being built, innermost last; a nested table is pushed on StartTable and
        /// popped on EndTable.
        /// </summary>
        private readonly List<RichTextDocumentTable> TableStack;

        /// <summary>
        /// Non-null only between StartHyperlink and EndHyperlink; while set, text is written as a
        /// hyperlink and images get this HRef.
        /// </summary>
        private string                    ActiveHyperlink;
        /// <summary>
        /// Kept until the next StartParagraph or StartListParagraph and used to format every later
        /// text write, including text inside table cells.
        /// </summary>
        private IParagraph                CurrentParagraph;

        /// <summary>
        /// Null when the stack is empty, which is what routes content to the top-level builder
        /// instead of a table.
        /// </summary>
        private RichTextDocumentTable ActiveTable => TableStack.Count > 0 ? TableStack.Last() : null;

        public RichTextDocumentDestination(Document document)
        {
            Contract.RequiresNotNull(document, nameof(document));
            Document = document;
            TableStack = new List<RichTextDocumentTable>();
            DocumentBuilder = new DocumentBuilder(document);
        }

        void IDestination.StartParagraph(IParagraph paragraph)
        {
            CurrentParagraph = paragraph;
        }

        void IDestination.StartListParagraph(IListParagraph listParagraph)
        {
            CurrentParagraph = listParagraph;
            // The list item's label text is written first, with its own character style and always
            // left-to-right, before the paragraph's own runs arrive.
            AppendText(listParagraph.ListItemText.CharacterStyle, false, listParagraph.ListItem.Text);
        }

        void IDestination.EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
        {
            AppendNewLine();
        }

        void IDestination.EmitTextRun(ITextRun textRun)
        {
            // Empty runs are skipped so no empty formatted run or empty hyperlink is produced.
            if(textRun.Text.Length == 0) return;

            AppendText(textRun.CharacterStyle, textRun.IsRightToLeft, textRun.Text);
        }

        void IDestination.StartHyperlink(IHyperlinkStart hyperlink)
        {
            ActiveHyperlink = hyperlink.Href;
        }

        void IDestination.EndHyperlink(IHyperlinkEnd hyperlink)
        {
            ActiveHyperlink = null;
        }

        void IDestination.EmitImage(IImageRun image)
        {
            // Images inside any table, nested or not, are dropped with only a log warning.
            if (ActiveTable != null)
            {
                Log.Warn("Implementation missing for adding images to tables");
                return;
            }

            // The image size is half of ToPixels() for both width and height.
            Shape imageShape = DocumentBuilder.InsertImage(image.ImageData.GetData(), image.Width.ToPixels() / 2, image.Height.ToPixels() / 2);
            
            if (ActiveHyperlink != null)
            {
                imageShape.HRef = ActiveHyperlink;
            }            
        }
        
        void IDestination.StartTable(Common.Text.Generation.ITable table)
        {
            // The enclosing table's current cell is ended before the nested table is pushed; the
            // nested table is later anchored after that cell's last paragraph.
            if(ActiveTable != null) ActiveTable.EndCell();
            RichTextDocumentTable newTable = new RichTextDocumentTable(Document, table);
            TableStack.Add(newTable);
        }
        
        void IDestination.StartTableRow(Common.Text.Generation.ITableRow row)
        {
            // Assumes StartTable came first; with an empty stack ActiveTable is null and this
            // throws.
            ActiveTable.StartNewRow(row);
        }

        void IDestination.StartTableCell(Common.Text.Generation.ITableCell cell)
        {
            ActiveTable.StartNewCell(cell);
        }

        void IDestination.EndTableCell(Common.Text.Generation.ITableCell cell)
        {           
            ActiveTable.EndCell();
        }

        void IDestination.EndTable(Common.Text.Generation.ITable table)
        {
            // Order matters: the table is inserted while still on the stack, because
            // InsertTableAtCorrectPosition reads both ActiveTable and the stack depth, and only
            // then popped.
            ActiveTable.MergeRowCells();
            InsertTableAtCorrectPosition();
            TableStack.RemoveAt(TableStack.Count - 1);
        }

        private void AppendNewLine()
        {
            // Inside a table, paragraph breaks are suppressed.
            if (ActiveTable != null) return;
            DocumentBuilder.Writeln();
        }

        private void AppendText(CharacterStyle characterStyle, bool isRightToLeft, string text)
        {
            RichTextDocumentTable activeTable = ActiveTable;
            if (activeTable != null)
            {
                activeTable.AppendToCurrentCell(characterStyle, isRightToLeft, text, CurrentParagraph);
                return;
            }

            // Paragraph format and font are reapplied before every write, so each run carries the
            // formatting of CurrentParagraph and its own character style.
            DocumentBuilder.ParagraphFormat.NewParagraph(CurrentParagraph, Document);
            DocumentBuilder.Font.SetupFont(characterStyle, isRightToLeft);
            if (ActiveHyperlink != null) DocumentBuilder.InsertHyperlink(text, ActiveHyperlink, false);                
            else DocumentBuilder.Write(text);
        }

        private void InsertTableAtCorrectPosition()
        {            
            if (TableStack.Count == 0) return;
            
            Node node;
            // Depth 1 is a top-level table, anchored after the paragraph preceding the builder's
            // cursor. For depth 3, the anchor is the last paragraph of the current cell of
            // TableStack[1], the table directly enclosing the innermost one.
            if (TableStack.Count == 1)
            {
                node = DocumentBuilder.CurrentParagraph.PreviousSibling;
            }
            else
            {
                node = TableStack[TableStack.Count - 2].CurrentAsposeCell.LastParagraph;
            }

            // With no preceding sibling a top-level table is inserted ahead of the builder's current
            // paragraph; otherwise the table is appended to the end of the last section body.
            if (node != null) node.ParentNode.InsertAfter(ActiveTable.AsposeTable, node);
            else if (TableStack.Count == 1) DocumentBuilder.CurrentParagraph.ParentNode.InsertBefore(ActiveTable.AsposeTable, DocumentBuilder.CurrentParagraph);
            else Document.LastSection.Body.AppendChild(ActiveTable.AsposeTable);
        }

        /// <summary>
        /// The remaining callbacks are no-ops: styles are not registered because formatting is
        /// applied per run, and row ends, merged or skipped cells and bookmarks produce no output
        /// here.
        /// </summary>
        void IDestination.SetUpstreamContext(IUpstreamContext upstreamContext) { }
        void IDestination.StartDocument(IDocument document) { }
        void IDestination.EndDocument(IDocument document) { }
        void IDestination.RegisterParagraphStyle(ParagraphStyle paragraphStyle, int paragraphStyleId) { }
        void IDestination.RegisterCharacterStyle(CharacterStyle characterStyle, int characterStyleId) { }
        void IDestination.RegisterTableStyle(TableStyle tableStyle, int tableStyleId) { }
        void IDestination.RegisterTableCellStyle(TableCellStyle tableCellStyle, int tableCellStyleId) { }
        void IDestination.EndParagraph(IParagraph paragraph) { }
        void IDestination.EndListParagraph(IListParagraph paragraph) { }
        void IDestination.StartBookmarkRange(IBookmarkRangeStart bookmarkRange) { }
        void IDestination.EndBookmarkRange(IBookmarkRangeEnd bookmarkRange) { }
        void IDestination.CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange) { }
        void IDestination.EndTableRow(ITableRow row) { }
        void IDestination.MergedTableCell(IMergedTableCell cell) { }
        void IDestination.SkippedTableCell(ISkippedTableCell cell) { }

        public static bool ConvertSourceToWordFile(ISource textSource, string docxFilePath)
        { 
            Document doc = new Document();
            var bldr = new Common.Text.DocumentBuilder(new RichTextDocumentDestination(doc));
            textSource.Emit(bldr);
            // The old file is deleted first because File.OpenWrite does not truncate, so a shorter
            // save would otherwise leave trailing bytes from the previous file.
            if (File.Exists(docxFilePath)) File.Delete(docxFilePath);
            using (FileStream output = File.OpenWrite(docxFilePath))
            {
                doc.Save(output, SaveFormat.Docx);
            }
            // Always returns true; failures surface only as exceptions from the source, the file
            // system or the save.
            return true;
        }
    }
}
