/*
 * Numbers its items from a counter that starts at one, with no numbering style until
 * SetOrderedListProperties runs on entry.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;


namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal sealed class OrderedList

		: List
	{
		public int CurrentListItemValue
		{ get; set; }

		public OrderedListStyle ListItemStyle
		{ get; set;}

		public override void Initialize()
		{
			base.Initialize();

			CurrentListItemValue = 1;
			ListItemStyle = OrderedListStyle.None;
		}

		protected override void EnterOverride()
		{
			base.EnterOverride();
			this.SetOrderedListProperties();
		}

		public override DocumentModel.ListItem GetListItem(ListItem listItem)
		{
			// Post-increment: the first item gets 1 and the second gets 2, in the order items are
			// entered.
			var value = CurrentListItemValue++;
			return new OrderedListItem(ListItemStyle, value);
		}
	}
}
