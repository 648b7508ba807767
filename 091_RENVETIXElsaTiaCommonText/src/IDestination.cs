#pragma warning disable 1591
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates;
namespace RENVETIX.ElsaTia.Common.Text
{
    /// <summary>
    /// Receives generated document content as start and end calls, which must be properly nested.
    /// </summary>
    public interface IDestination
    {
        /// <summary>
        /// Called before StartDocument so the destination can reach upstream services.
        /// </summary>
        void SetUpstreamContext(IUpstreamContext upstreamContext);

        void StartDocument(IDocument document);

        void EndDocument(IDocument document);

        /// <summary>
        /// Styles are registered with ids, and later elements refer to a style by its id.
        /// </summary>
        void RegisterParagraphStyle(ParagraphStyle paragraphStyle, int paragraphStyleId);

        void RegisterCharacterStyle(CharacterStyle characterStyle, int characterStyleId);

        void RegisterTableStyle(TableStyle tableStyle, int tableStyleId);

        void RegisterTableCellStyle(TableCellStyle tableCellStyle, int tableCellStyleId);

        /// <summary>
        /// Starts a paragraph in the document.
        /// </summary>
        void StartParagraph(IParagraph paragraph);

        /// <summary>
        /// Ends a paragraph in the document.
        /// </summary>
        void EndParagraph(IParagraph paragraph);

        void StartListParagraph(IListParagraph paragraph);
        void EndListParagraph(IListParagraph paragraph);

        /// <summary>
        /// Emits the run that leads into the next paragraph.
        /// </summary>
        void EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun);

        /// <summary>
        /// Starts a table in the document.
        /// </summary>
        void StartTable(ITable table);

        /// <summary>
        /// Ends a table in the document.
        /// </summary>
        void EndTable(ITable table);

        /// <summary>
        /// Starts a row in the current table.
        /// </summary>
        void StartTableRow(ITableRow row);

        /// <summary>
        /// Ends a row in the current table.
        /// </summary>
        void EndTableRow(ITableRow row);

        /// <summary>
        /// Starts a cell in the current row of a table.
        /// </summary>
        void StartTableCell(ITableCell cell);

        /// <summary>
        /// Ends a cell in the current row of a table.
        /// </summary>
        void EndTableCell(ITableCell cell);

        /// <summary>
        /// Called for a grid position covered by another cell's span, in place of start and end
        /// calls for a cell.
        /// </summary>
        void MergedTableCell(IMergedTableCell cell);

        /// <summary>
        /// Called for a grid position that no cell occupies.
        /// </summary>
        void SkippedTableCell(ISkippedTableCell cell);

        void EmitTextRun(ITextRun text);

        void EmitImage(IImageRun image);

        void StartHyperlink(IHyperlinkStart hyperlink);

        void EndHyperlink(IHyperlinkEnd hyperlink);

        void StartBookmarkRange(IBookmarkRangeStart bookmarkRange);

        void EndBookmarkRange(IBookmarkRangeEnd bookmarkRange);

        /// <summary>
        /// Marks a bookmark with no extent at a single run.
        /// </summary>
        void CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange);
    }
}
