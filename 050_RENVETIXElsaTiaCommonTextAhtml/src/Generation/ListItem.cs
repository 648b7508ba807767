/*
 * LI element; a misc content element with an id and marker tracking that accepts both block and
 * inline content.
 */
using AngleSharp.Dom;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public class ListItem : MiscContentElement, IBlockElementContainer, IInlineElementContainer
	{
		internal ListItem(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Li;
			}
		}
	}

}
