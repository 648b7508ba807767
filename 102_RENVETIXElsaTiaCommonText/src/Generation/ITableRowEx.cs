/*
 * Row that also hands out column indexes and checks column spans.
 */
namespace RENVETIX.ElsaTia.Common.Text.Generation
{
    public interface ITableRowEx : ITableRow
    {
        int GetNextColumnIndex();
        bool IsLegalColSpan(int colIndex, int colSpan);
    }
}
