using System;
using AngleSharp.Html.Dom;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Generation;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;


namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
	/// <summary>
	/// Places a cell in the current row, moving it or shrinking its span until it fits, then opens
	/// a paragraph for bare text.
	/// </summary>
	internal class TableCellBase

		: Element, IBoxElement
	{
		Element IBoxElement.Element => this;

		public Twip PaddingLeft { get; set; }
		public Twip PaddingTop { get; set; }
		public Twip PaddingRight { get; set; }
		public Twip PaddingBottom { get; set; }
		public Twip SpacingLeft { get; set; }
		public Twip SpacingTop { get; set; }
		public Twip SpacingRight { get; set; }
		public Twip SpacingBottom { get; set; }

		public TableRow Row => Parent as TableRow;
		public TableSecion Section => Row?.Section;
		public Table Table => Row?.Table;
		public int ColumnIndex { get; private set; }
		public int ColumnSpan { get; private set; }
		public int RowSpan { get; private set; }
		public TableCellStyle TableCellStyle { get; set; }

		public bool IsFirstRow => Row?.IsFirstRow ?? false;
		public bool IsLastRow => Row?.IsLastRow ?? false;

		public bool IsFirstColumn => ColumnIndex == 0;

		public bool IsLastColumn
		{
			get
			{
				if (Table == null)
					return false;

				return ColumnIndex + ColumnSpan >= Table.ColumnWidths.Length;
			}
		}

		public override void Initialize()
		{
			// A column index of -1 marks a cell not yet placed in a row.
			ColumnIndex = -1;
			RowSpan = 1;
			ColumnSpan = 1;

			PaddingLeft = Twip.Zero;
			PaddingTop = Twip.Zero;
			PaddingRight = Twip.Zero;
			PaddingBottom = Twip.Zero;
			SpacingLeft = Twip.Zero;
			SpacingTop = Twip.Zero;
			SpacingRight = Twip.Zero;
			SpacingBottom = Twip.Zero;

			TableCellStyle = TableCellStyle.DefaultSingleBorder;

			// Defaults are set before the base call so the base initialisation sees them.
			base.Initialize();
		}

		protected override void EnterOverride()
		{
			// The cell must be placed and started before the bookmark so the bookmark lands inside
			// the cell.
			EmitCell();
			StartBookmark();

			base.EnterOverride();

			// Text children of table cells elements still must start a new paragraph explicitly
			// because there are no block-level elements.
			if (!string.IsNullOrWhiteSpace(Node.Text))
			{
				Converter.DocumentBuilder.StartParagraph(ParagraphStyle.Default);
				EmitText(Node.Text);
			}
		}

		protected override void ExitOverride()
		{
			EndBookmark();
			base.ExitOverride();
		}

		private void EmitCell()
		{
			var htmlCellElement = (IHtmlTableCellElement)Node.Element;
			// Spans below 1 from the markup are raised to 1.
			RowSpan = htmlCellElement.RowSpan.AtLeast(1);
			ColumnSpan = htmlCellElement.ColumnSpan.AtLeast(1);

			var currentTableRow = Converter.DocumentBuilder.CurrentTableRow;
			if (currentTableRow != null)
			{
				ColumnIndex = currentTableRow.GetNextColumnIndex();
				// A span wider than 1 is reduced until it fits; a single-column cell that still
				// does not fit starts a new row with the full span restored.
				while (!currentTableRow.IsLegalColSpan(ColumnIndex, ColumnSpan))
				{
					// The cell obviously doesn't fit into current row. 
					// Try once again with a new row can eb started. 
					// That should be the only possibility.

					if (ColumnSpan < 2)
					{
						// It really can't fit. Maybe in any other column?
						if (currentTableRow.Table.ColumnDefinitions.Count == 0)
							return;

						// Try it once again with a new row.
						Converter.DocumentBuilder.StartTableRow();

						currentTableRow = Converter.DocumentBuilder.CurrentTableRow;
						ColumnSpan = htmlCellElement.ColumnSpan.AtLeast(1);

						// Start search from beginning of new row
						ColumnIndex = currentTableRow.GetNextColumnIndex();
					}
					else
					{
						// Just try with a lower column span
						ColumnSpan--;
					}
				}
			}

			// Border widths are not added to a cell's spacing; the cell style carries the borders.
			this.ApplyStyleSheetBoxModel(includeBorder: false);

			TableCellStyle = this.GetTableCellStyle();
			Converter.DocumentBuilder.StartTableCell(TableCellStyle, ColumnSpan, RowSpan);
		}

		/// <summary>
		/// Usable width is the sum of the spanned column widths minus horizontal spacing and
		/// padding, never below zero.
		/// </summary>
		protected override Twip GetContainerAvailableSpace()
		{
			if (Table == null)
				return base.GetContainerAvailableSpace();

			var totalWidth = 0;
			for (var i = 0; i < ColumnSpan; i++)
			{
				var index = ColumnIndex + i;
				// Columns past the table's last column are ignored when a span runs beyond it.
				if (index >= Table.ColumnWidths.Length)
					break;

				totalWidth += Table.ColumnWidths[index].Value;
			}

			// Falls back to the container's space when the spanned columns give no width.
			if (totalWidth <= 0)
				return base.GetContainerAvailableSpace();

			var paddingLeft = SpacingLeft + PaddingLeft;
			var paddingRight = SpacingRight + PaddingRight;

			return new Twip((totalWidth - paddingLeft.Value - paddingRight.Value).AtLeast(0));
		}
	}
}
