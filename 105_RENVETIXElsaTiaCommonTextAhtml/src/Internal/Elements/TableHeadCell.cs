/*
 * Header cell that uses TableCellBase's layout unchanged.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal sealed class TableHeadCell

		: TableCellBase
	{
	}
}
