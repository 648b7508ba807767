/*
 * Read-only views that a builder passes to an IDestination for each element: the document, tables,
 * rows, cells, paragraphs, text and image runs, hyperlinks and bookmark ranges. Styles appear both
 * as objects and as integer ids, the same kind of id that IDestination's Register…Style methods
 * receive. Where elements come in start and end pairs, each end interface extends its start
 * interface, so an end carries the start's data as well.
 */
#pragma warning disable 1591
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
namespace RENVETIX.ElsaTia.Common.Text.Generation
{
    /// <summary>
    /// The metadata is a list of pairs rather than a dictionary, so a key may occur more than once.
    /// </summary>
    public interface IDocument
    {
        System.Guid VersionId { get; }

        IReadOnlyList<KeyValuePair<string, string>> MetaInformation { get; }
    }

    public interface IUpstreamContext
    {
        /// <summary>
        /// Service lookup restricted to IUpstreamService types; destinations get this context
        /// through IDestination.SetUpstreamContext.
        /// </summary>
        TService GetService<TService>() where TService : IUpstreamService;
    }

    #region Tables

    public interface ITable
    {
        TableStyle TableStyle { get; }

        int TableStyleId { get; }

        int NestingLevel { get; }

        IReadOnlyList<TableColumnDefinition> ColumnDefinitions { get; }

        ITableCell TableCell { get; }

        bool IsFirst { get; }
    }

    public interface ITableRow
    {
        ITable Table { get; }

        int RowIndex { get; }
    }

    public interface ITableRowEx : ITableRow
    {
        int GetNextColumnIndex();
        bool IsLegalColSpan(int colIndex, int colSpan);
    }

    public interface ITableCell
    {
        ITableRow Row { get; }

        TableCellStyle TableCellStyle { get; }

        int TableCellStyleId { get; }

        /// <summary>
        /// Gets the index of the first column of this cell's column span.
        /// </summary>
        int ColumnIndex { get; }

        int RowSpan { get; }

        int ColumnSpan { get; }

        Border LeftBorder { get; }
        Border TopBorder { get; }
        Border RightBorder { get; }
        Border BottomBorder { get; }
    }

    /// <summary>
    /// Unlike ITableCell, it names the start row and start column of the span alongside the current
    /// Row and ColumnIndex.
    /// </summary>
    public interface IMergedTableCell
    {
        ITableRow StartRow { get; }

        ITableRow Row { get; }

        TableCellStyle TableCellStyle { get; }

        int TableCellStyleId { get; }

        /// <summary>
        /// Gets the index of the first column of this cell's column span.
        /// </summary>
        int StartColumnIndex { get; }

        /// <summary>
        /// Gets the index of the first column of this cell's column span.
        /// </summary>
        int ColumnIndex { get; }

        int RowSpan { get; }

        int ColumnSpan { get; }
    }

    /// <summary>
    /// Carries only position data: no style, span or borders.
    /// </summary>
    public interface ISkippedTableCell
    {
        ITableRow Row { get; }
        int ColumnIndex { get; }
    }
    #endregion // TABLES

    public interface IParagraph
    {
        ParagraphStyle ParagraphStyle { get; }

        int ParagraphStyleId { get; }

        ITableCell TableCell { get; }

        bool IsFirst { get; }
    }

    /// <summary>
    /// ListItemText is typed as a text run, so it has its own run id and character style.
    /// </summary>
    public interface IListParagraph : IParagraph
    {
        ListItem ListItem { get; }
        ITextRun ListItemText { get; }
    }

    public interface ITextRun
    {
        int RunId { get; }

        CharacterStyle CharacterStyle { get; }

        int CharacterStyleId { get; }

        string Language { get; }

        string Text { get; }

        bool IsRightToLeft { get; }
    }

    /// <summary>
    /// Size is given as Twip values; the image bytes are in ImageData, which
    /// IImageDestinationConverter can convert.
    /// </summary>
    public interface IImageRun
    {
        int RunId { get; }

        Twip Width { get; }

        Twip Height { get; }

        ImageType ImageType { get; }

        ImageData ImageData { get; }
    }

    public interface IHyperlinkStart
    {
        string Href { get; }

        int StartRunId { get; }
    }

    /// <summary>
    /// Repeats Href and StartRunId from the start, so an end alone identifies the span from
    /// StartRunId to EndRunId.
    /// </summary>
    public interface IHyperlinkEnd : IHyperlinkStart
    {
        int EndRunId { get; }
    }

    public interface IBookmarkRange
    {
        int BookmarkId { get; }
    }

    public interface IBookmarkRangeStart : IBookmarkRange
    {
        int StartRunId { get; }
    }

    /// <summary>
    /// BookmarkId is shared by the start, end and collapsed forms through IBookmarkRange.
    /// </summary>
    public interface IBookmarkRangeEnd : IBookmarkRangeStart
    {
        int EndRunId { get; }
    }

    /// <summary>
    /// Sits at one RunId instead of a start/end pair, and reaches the destination through
    /// CollapsedBookmarkRange.
    /// </summary>
    public interface ICollapsedBookmarkRange : IBookmarkRange
    {
        int RunId { get; }
    }
}
