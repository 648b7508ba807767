/*
 * Draws a horizontal rule as a one-column, one-row table whose single cell spans the container's
 * available width and carries the cell style from GetTableCellStyle.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;


namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal sealed class HorizontalLine

		: BlockElement
	{
		protected override void EnterOverride()
		{
			base.EnterOverride();

			// Margins and spacing come from the paragraph style; the table aligns left when the
			// parent runs left-to-right and right otherwise.
			var tableStyle = new TableStyle(ParagraphStyle.LeftIndent, ParagraphStyle.RightIndent,
				ParagraphStyle.SpacingBefore, ParagraphStyle.SpacingAfter,
				Parent.Direction == DocumentModel.Direction.LeftToRight
					? HorizontalAlignment.Left
					: HorizontalAlignment.Right, Direction);

			var tableCellStyle = this.GetTableCellStyle();

			Converter.DocumentBuilder.StartTable(
				tableStyle,
				new[] { new TableColumnDefinition(GetContainerAvailableSpace()) });

			// Row and cell must be opened after StartTable, because the builder nests them in that
			// order.
			Converter.DocumentBuilder.StartTableRow();
			Converter.DocumentBuilder.StartTableCell(tableCellStyle, 1, 1);

			// An empty bookmark placed inside the cell, so the rule's bookmark position falls
			// inside the table.
			StartBookmark();
			EndBookmark();

			Converter.DocumentBuilder.EndTable();
		}
	}
}
