/*
 * Table section that uses TableSecion's bookmark bracket unchanged.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal sealed class TableFooter

		: TableSecion
	{
	}
}
