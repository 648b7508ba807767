/*
 * Table row: the table it links to and its row index.
 */
namespace RENVETIX.ElsaTia.Common.Text.Generation
{
    public interface ITableRow
    {
        ITable Table { get; }
        int RowIndex { get; }
    }
}
