/*
 * Starts a document table row and numbers it through the owning table's shared RowCount.
 */
namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal sealed class TableRow

		: Element
	{
		public TableSecion Section => Parent as TableSecion;
		public Table Table => Section?.Table;

		public int RowIndex { get; private set; }
		public bool IsFirstRow => RowIndex == 0;

		public bool IsLastRow
		{
			get
			{
				if (Section == null)
					return false;

				// Last only when neither this row nor its section has a following sibling node.
				return Node.NextSibling == null && Section.Node.NextSibling == null;
			}
		}

		public override void Initialize()
		{
			base.Initialize();
			// Stays -1 when the row isn't inside a section of a table.
			RowIndex = -1;
		}

		protected override void EnterOverride()
		{
			// Shared counter across sections: a header with one row and a body with two give
			// indexes 0, 1 and 2.
			if (Table != null)
				RowIndex = Table.RowCount++;

			Converter.DocumentBuilder.StartTableRow();
			StartBookmark();
			base.EnterOverride();
		}

		protected override void ExitOverride()
		{
			EndBookmark();
			base.ExitOverride();
		}
	}
}
