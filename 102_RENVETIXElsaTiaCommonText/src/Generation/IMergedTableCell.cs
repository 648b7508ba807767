/*
 * Cell position covered by a span: a start row and start column paired with a current row and
 * column, plus row and column span and the cell style with its id.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation
{
    public interface IMergedTableCell
    {
        ITableRow StartRow { get; }
        ITableRow Row { get; }
        TableCellStyle TableCellStyle { get; }
        int TableCellStyleId { get; }
        int StartColumnIndex { get; }
        int ColumnIndex { get; }
        int RowSpan { get; }
        int ColumnSpan { get; }
    }
}
