/*
 * Gives every item the same bullet text, set to a bullet and a tab on Initialize.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;


namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal sealed class UnorderedList

		: List
	{
		public string ListItemText
		{ get; set; }

		public override void Initialize()
		{
			base.Initialize();

			// The tab moves the following text to the next tab stop, such as the one ListItem adds
			// at the indent.
			ListItemText = "\u2022" + '\t';
		}

		protected override void EnterOverride()
		{
			base.EnterOverride();

			this.SetUnorderedListProperties();
		}

		public override DocumentModel.ListItem GetListItem(ListItem listItem)
		{
			return new UnorderedListItem(ListItemText);
		}
	}
}
