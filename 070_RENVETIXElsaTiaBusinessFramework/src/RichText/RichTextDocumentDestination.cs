/*
 * Turns a stream of document events into the content of an Aspose.Words Document. Start events for
 * paragraphs, hyperlinks and tables set shared state: the current paragraph, the active link and a
 * stack of open tables. Later text, image and newline events read that state. Text outside tables
 * is written at the Aspose DocumentBuilder's cursor. Text inside tables goes to the innermost
 * RichTextDocumentTable, which is placed into the document tree only when its EndTable arrives.
 * ConvertSourceToWordFile runs a whole conversion: the source emits into a common DocumentBuilder
 * that wraps this destination, and the result is then saved as DOCX.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Tables;
using NLog;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText;

public sealed class RichTextDocumentDestination(Document document) : IDestination
{
   private static readonly Logger             Log             = LogManager.GetCurrentClassLogger();
   private readonly        Document           Document        = document.RequiresNotNull();
   /// <summary>
   /// Has its own cursor in the document; non-table text, newlines, images and the placement of
   /// outermost tables depend on it.
   /// </summary>
   private readonly        Aspose.Words.DocumentBuilder DocumentBuilder = new Aspose.Words.DocumentBuilder(document);
   /// <summary>
   /// Holds the open tables with the innermost last; a StartTable inside a cell pushes a nested
   /// table, and EndTable pops it.
   /// </summary>
   private readonly        List<RichTextDocumentTable> TableStack = [];
   /// <summary>
   /// Is non-null only between StartHyperlink and EndHyperlink; while it is set, text and images
   /// written outside tables carry this link.
   /// </summary>
   private                 string?            ActiveHyperlink;
   /// <summary>
   /// Is null until the first paragraph starts, and AppendText drops text until then; EndParagraph
   /// does not clear it.
   /// </summary>
   private                 IParagraph?        CurrentParagraph;

   private RichTextDocumentTable? ActiveTable => TableStack.Count > 0 ? TableStack.Last() : null;

   void IDestination.StartParagraph(IParagraph paragraph)
   {
      CurrentParagraph = paragraph;
   }

   void IDestination.StartListParagraph(IListParagraph listParagraph)
   {
      CurrentParagraph = listParagraph;
      // The list marker text is written as its own left-to-right run before any of the item's
      // runs.
      AppendText(listParagraph.ListItemText.CharacterStyle, isRightToLeft: false, listParagraph.ListItem.Text);
   }

   void IDestination.EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
   {
      // Inside a table, AppendNewLine writes nothing, so runs in a cell are not split into
      // paragraphs here.
      AppendNewLine();
   }

   void IDestination.EmitTextRun(ITextRun textRun)
   {
      if (textRun.Text.Length == 0) // Aspose is cranky about empty runs in tables (all else is fine) - sigh. But empty runs without tables are pretty much a no-op anyway, so just covering all bases.
         return;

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
      // An image inside a table is skipped after a warning and gets no content.
      if (ActiveTable != null)
      {
         Log.Warn("Implementation missing for adding images to tables");
         return;
      }

      // Both dimensions are halved before being passed on; for example, a ToPixels width of 200
      // gives 100.
      Shape shape = DocumentBuilder.InsertImage(image.ImageData.GetData(), image.Width.ToPixels() / 2, image.Height.ToPixels() / 2);

      if (ActiveHyperlink != null)
         shape.HRef = ActiveHyperlink;
   }

   void IDestination.StartTable(ITable table)
   {
      // The enclosing table, if there is one, gets the same EndCell call that EndTableCell makes
      // before the nested table is pushed.
      ActiveTable?.EndCell();
      RichTextDocumentTable documentTable = new RichTextDocumentTable(Document, table);
      TableStack.Add(documentTable);
   }

   void IDestination.StartTableRow(ITableRow row)
   {
      ActiveTable?.StartNewRow(row);
   }

   void IDestination.StartTableCell(ITableCell cell)
   {
      ActiveTable?.StartNewCell(cell);
   }

   void IDestination.EndTableCell(ITableCell cell)
   {
      ActiveTable?.EndCell();
   }

   void IDestination.EndTable(ITable table)
   {
      // The order matters: the table must still be on the stack while it is inserted, because
      // InsertTableAtCorrectPosition reads ActiveTable and the enclosing entry at [^2]. EndTable
      // requires a matching StartTable.
      ActiveTable?.MergeRowCells();
      InsertTableAtCorrectPosition();
      TableStack.RemoveAt(TableStack.Count -1);
   }

   private void AppendNewLine()
   {
      if(ActiveTable == null)
         DocumentBuilder.Writeln();
   }

   private void AppendText(CharacterStyle characterStyle, bool isRightToLeft, string text)
   {
      IParagraph? paragraph = CurrentParagraph;
      if(paragraph == null)
         return;

      RichTextDocumentTable? table = ActiveTable;
      if (table != null)
      {
         table.AppendToCurrentCell(characterStyle, isRightToLeft, text, paragraph);
         return;
      }

      // Paragraph format and font are applied again on every call, so each run carries its
      // paragraph's and its own formatting.
      DocumentBuilder.ParagraphFormat.NewParagraph(paragraph, Document);
      DocumentBuilder.Font.SetupFont(characterStyle, isRightToLeft);
      if(ActiveHyperlink != null)
         DocumentBuilder.InsertHyperlink(text, ActiveHyperlink, addHyperlinkStyle: false);
      else
         DocumentBuilder.Write(text);
   }

   private void InsertTableAtCorrectPosition()
   {
      if(TableStack.Count == 0)
         return;

      Node? previousNode;
      // For an outermost table, the anchor is the node just before the builder's paragraph, so the
      // table lands directly before that paragraph. For a nested table, the anchor is the last
      // paragraph of the enclosing table's current cell.
      if(TableStack.Count == 1)
         previousNode = DocumentBuilder.CurrentParagraph.PreviousSibling;
      else
         previousNode = TableStack[^2].CurrentAsposeCell?.LastParagraph;

      RichTextDocumentTable? table = ActiveTable;
      if (table != null)
      {
         if (previousNode != null)
            previousNode.ParentNode.InsertAfter(table.AsposeTable, previousNode);
         else if (TableStack.Count == 1)
            DocumentBuilder.CurrentParagraph.ParentNode.InsertBefore(table.AsposeTable, DocumentBuilder.CurrentParagraph);
         else
            Document.LastSection.Body.AppendChild(table.AsposeTable);
      }
   }

   /// <summary>
   /// This event and the ones below are ignored; formatting comes from each paragraph and run as it
   /// is written.
   /// </summary>
   void IDestination.SetUpstreamContext(IUpstreamContext upstreamContext)
   {
      // no-op
   }

   void IDestination.StartDocument(IDocument document)
   {
      // no-op
   }

   void IDestination.EndDocument(IDocument document)
   {
      // no-op
   }

   void IDestination.RegisterParagraphStyle(ParagraphStyle paragraphStyle, int paragraphStyleId)
   {
      // no-op
   }

   void IDestination.RegisterCharacterStyle(CharacterStyle characterStyle, int characterStyleId)
   {
      // no-op
   }

   void IDestination.RegisterTableStyle(TableStyle tableStyle, int tableStyleId)
   {
      // no-op
   }

   void IDestination.RegisterTableCellStyle(TableCellStyle tableCellStyle, int tableCellStyleId)
   {
      // no-op
   }

   void IDestination.EndParagraph(IParagraph paragraph)
   {
      // no-op
   }

   void IDestination.EndListParagraph(IListParagraph paragraph)
   {
      // no-op
   }

   void IDestination.StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
   {
      // no-op
   }

   void IDestination.EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
   {
      // no-op
   }

   void IDestination.CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
   {
      // no-op
   }

   void IDestination.EndTableRow(ITableRow row)
   {
      // no-op
   }

   void IDestination.MergedTableCell(IMergedTableCell cell)
   {
      // no-op
   }

   void IDestination.SkippedTableCell(ISkippedTableCell cell)
   {
      // no-op
   }

   public static bool ConvertSourceToWordFile(ISource textSource, string docxFilePath)
   {
      Document document = new Document();
      RENVETIX.ElsaTia.Common.Text.DocumentBuilder builder = new RENVETIX.ElsaTia.Common.Text.DocumentBuilder(new RichTextDocumentDestination(document), "Untitled");
      textSource.Emit(builder);

      // An existing file is deleted first because File.OpenWrite does not truncate, so a longer
      // old file would otherwise leave trailing bytes after the new content.
      if (File.Exists(docxFilePath)) File.Delete(docxFilePath);

      using (FileStream stream = File.OpenWrite(docxFilePath))
      {
         document.Save(stream, SaveFormat.Docx);
      }
      // The method returns true once the save completes; failures while emitting or writing
      // propagate as exceptions instead.
      return true;
   }
}
