/*
 * Abstract list base: it wraps the list's children in a bookmark and leaves each subclass to build
 * the model item for every list item.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;


namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal abstract class List

		: BlockElement
	{
		public abstract DocumentModel.ListItem GetListItem(ListItem listItem);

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
