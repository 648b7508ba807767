/*
 * Grid position given only by a row and a column index, with no style or content.
 */
namespace RENVETIX.ElsaTia.Common.Text.Generation
{
    public interface ISkippedTableCell
    {
         ITableRow Row { get; }
         int ColumnIndex { get; }
    }
}
