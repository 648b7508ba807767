/*
 * Base for table sections; it only wraps the section's rows in a bookmark.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal abstract class TableSecion

		: Element
	{
		public Table Table => Parent as Table;

		protected override void EnterOverride()
		{
			base.EnterOverride();
			StartBookmark();
		}

		protected override void ExitOverride()
		{
			EndBookmark();
			base.ExitOverride();
		}
	}
}
