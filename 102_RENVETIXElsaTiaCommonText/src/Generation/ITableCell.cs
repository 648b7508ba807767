/*
 * Table cell with its row, its style and style id, column index, row and column span, and a Border
 * for each of its four sides.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation
{
    public interface ITableCell
    {
        ITableRow Row { get; }
        TableCellStyle TableCellStyle { get; }
        int TableCellStyleId { get; }
        int ColumnIndex { get; }
        int RowSpan { get; }
        int ColumnSpan { get; }

        Border LeftBorder { get; }
        Border TopBorder { get; }
        Border RightBorder { get; }
        Border BottomBorder { get; }
    }
}
