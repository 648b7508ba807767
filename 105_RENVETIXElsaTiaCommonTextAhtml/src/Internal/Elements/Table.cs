/*
 * Opens a document table whose column widths are computed from the HTML table and the container's
 * available width. Rows read and advance RowCount to number themselves across all sections, and
 * cells read ColumnWidths to find their span width and last column. A table with no columns is
 * never started, and exit checks the same condition so no EndTable goes unmatched.
 */
using System;
using System.Linq;
using AngleSharp.Html.Dom;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Internal;


namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	internal sealed class Table

		: BlockElement
	{
		public Twip[] ColumnWidths { get; private set; }
		public int RowCount { get; set; }

		public Border BorderLeft { get; set; }
		public Border BorderTop { get; set; }
		public Border BorderRight { get; set; }
		public Border BorderBottom { get; set; }

		public override void Initialize()
		{
			base.Initialize();

			// Resets per-use state, so a reused instance doesn't carry widths, row counts or
			// borders from an earlier table.
			ColumnWidths = null;
			RowCount = 0;

			BorderLeft = Border.None;
			BorderTop = Border.None;
			BorderRight = Border.None;
			BorderBottom = Border.None;
		}

		protected override void EnterOverride()
		{
			base.EnterOverride();

			CalculateColumnWidths();

			// No columns means nothing to lay out, so neither the table nor its bookmark is
			// started.
			if (ColumnWidths.Length == 0)
				return;

			this.SetBorders();
			// The table aligns left when the parent runs left-to-right and right otherwise.
			var tableStyle = new TableStyle(ParagraphStyle.LeftIndent, ParagraphStyle.RightIndent,
				ParagraphStyle.SpacingBefore, ParagraphStyle.SpacingAfter,
				Parent.Direction == DocumentModel.Direction.LeftToRight
					? HorizontalAlignment.Left
					: HorizontalAlignment.Right, Direction);

			Converter.DocumentBuilder.StartTable(
				tableStyle,
				ColumnWidths.Select(width => new TableColumnDefinition(width)).ToArray());

			StartBookmark();
		}

		protected override void ExitOverride()
		{
			EndBookmark();

			// Mirrors the check on entry, so EndTable runs only for a table that was started.
			if (ColumnWidths.Length != 0)
				Converter.DocumentBuilder.EndTable();

			base.ExitOverride();
		}

		private void CalculateColumnWidths()
		{
			var htmlTableElement = (IHtmlTableElement)Node.Element;
			var containerWidth = GetContainerAvailableSpace();
			ColumnWidths = htmlTableElement.GetTableColumnWidths(containerWidth);
		}
	}
}
