/*
 * Works out one width in twips for each column of an HTML table. CalculateColumnWidths first
 * settles the table width and the column count, then fills a nullable array in priority order: col
 * style widths, then col width attributes, then widths read from cells of the first sampled rows,
 * and last an equal share of whatever width is left. Each later stage fills only entries that are
 * still null, so an earlier source always wins. The final stage fills every remaining entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AngleSharp.Css.Dom;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
	internal sealed class TableColumnWidthCalculator
	{
		public readonly IHtmlTableElement Table;
		public readonly Twip AvailableWidth;
		/// <summary>
		/// Upper bound on rows read by GetWidthsFromCells; once more rows than this have been
		/// counted, scanning stops.
		/// </summary>
		private const int MaxRowSampleCount = 100;

		public TableColumnWidthCalculator(IHtmlTableElement table, Twip availableWidth)
		{
			Table = table;
			AvailableWidth = availableWidth;
		}

		public Twip[] CalculateColumnWidths()
		{
			var tableWidth = GetTableWidth();
			var tableColumns = GetTableColumns();
			var tableColumnCount = GetTableColumnCount(tableColumns);

			var widths = new Twip?[tableColumnCount];

			// With no col elements and no row that has cells, the count is zero, so an empty array
			// is returned before any stage runs.
			if (widths.Length == 0)
			{
				return Array.Empty<Twip>();
			}

			GetWidthsFromColStyle(tableWidth, tableColumns, widths);
			GetWidthsFromColAttribute(tableWidth, tableColumns, widths);
			GetWidthsFromCells(tableWidth, widths);
			DivideRemainingCellWidths(tableWidth, widths);

			// Every entry is non-null here because DivideRemainingCellWidths fills all remaining
			// nulls.
			return widths.Select(width => width.Value).ToArray();
		}

		private Twip GetTableWidth()
		{
			// For some reason a <table> without a style attribute always seems to be returning
			// a Em-based null. For some reason it sort of works with the width attribute.
			var width = Twip.Zero;

			var style = Table.GetStyle();
			if (style != null)
			{
				var widthStyle = style.GetWidth();
				if (!string.IsNullOrEmpty(widthStyle))
				{
					// Percentages resolve against AvailableWidth; a zero, negative or unconverted
					// value leaves width at zero, so the width attribute is tried next.
					var value = widthStyle.ToTwipPercent(AvailableWidth);
					if (value != null && value.Value.IsPositive)
					{
						width = value.Value;
					}
				}
			}

			if (!width.IsPositive)
			{
				var widthAttr = Table.GetAttribute(AttributeNames.Width);
				if (!string.IsNullOrEmpty(widthAttr))
				{
					var value = widthAttr.ToTwipPercent(AvailableWidth);
					if (value != null && value.Value.IsPositive)
					{
						width = value.Value;
					}
				}
			}

			// Neither source gave a positive width, so the table takes the whole available width.
			if (!width.IsPositive)
			{
				width = AvailableWidth;
			}

			return width;
		}

		private IHtmlTableColumnElement[] GetTableColumns()
		{
			// Takes the direct column children of the table; one that has nested column elements
			// is replaced by those children, keeping document order.
			return Table.Children.OfType<IHtmlTableColumnElement>()
				.ToArray()
				.SelectMany(tc =>
				{
					var subColumns = tc.Children.OfType<IHtmlTableColumnElement>();

					if (subColumns.Any())
					{
						return subColumns;
					}
					else
					{
						return new IHtmlTableColumnElement[] { tc };
					}
				})
				.ToArray();
		}

		private int GetTableColumnCount(IHtmlTableColumnElement[] tableColumns)
		{
			var tableColumnCount = tableColumns.Length;

			// Without col elements, the count comes from the first row that has any cells,
			// scanning head, foot, then bodies; cells spanning 2 and 1 columns give a count of 3.
			if (tableColumnCount == 0)
			{
				foreach (var section in new []{ Table.Head as IHtmlTableSectionElement, Table.Foot }.Concat(Table.Bodies).ExceptNulls().ToArray())
				{
					foreach (var row in section.Rows)
					{
						foreach (var cell in row.Cells)
						{
							tableColumnCount += cell.ColumnSpan;
						}

						if (tableColumnCount > 0)
						{
							break;
						}
					}

					if (tableColumnCount > 0)
					{
						break;
					}
				}
			}

			return tableColumnCount;
		}

		private void GetWidthsFromColStyle(Twip tableWidth, IHtmlTableColumnElement[] tableColumns, Twip?[] widths)
		{
			for (var i = 0; i < tableColumns.Length; i++)
			{
				var style = tableColumns[i].GetStyle();
				if (style != null)
				{
					var width = style.GetWidth();
					if (!string.IsNullOrEmpty(width))
					{
						// Column widths resolve against the table width, not the available width;
						// values that do not convert to a positive twip are ignored.
						var value = width.ToTwipTableColWidth(tableWidth);
						if (value != null && value.Value.IsPositive)
						{
							widths[i] = value;
						}
					}
				}
			}
		}

		private void GetWidthsFromColAttribute(Twip tableWidth, IHtmlTableColumnElement[] tableColumns, Twip?[] widths)
		{
			for (var i = 0; i < tableColumns.Length; i++)
			{
				// The attribute only fills columns whose style gave no width, so the style wins.
				if (widths[i] == null)
				{
					var width = tableColumns[i].GetAttribute(AttributeNames.Width);
					if (!string.IsNullOrEmpty(width))
					{
						var value = width.ToTwipTableColWidth(tableWidth);
						if (value != null && value.Value.IsPositive)
						{
							widths[i] = value;
						}
					}
				}
			}
		}

		private void GetWidthsFromCells(Twip tableWidth, Twip?[] widths)
		{
			if (widths.All(width => width != null))
			{
				return;
			}

			var all = true;
			var rowCount = 0;
			var cellWidthRowSamples = new List<CellWidth[]>();

			foreach (var section in new [] { Table.Head as IHtmlTableSectionElement, Table.Foot }.Concat(Table.Bodies).ExceptNulls().ToArray())
			{
				// Per column, how many further rows are still covered by a row-spanning cell from
				// above; this restarts for each section.
				var rowSpans = new int[widths.Length];

				foreach (var row in section.Rows)
				{
					rowCount++;

					// Default entries have Span 0; columns already known get Span 1, so no cell
					// can override them.
					var cellWidths = new CellWidth[widths.Length];
					for (var i = 0; i < widths.Length; i++)
					{
						if (widths[i] != null)
						{
							cellWidths[i] = new CellWidth(widths[i].Value);
						}
					}

					var column = 0;
					foreach (var cell in row.Cells)
					{
						// Skips columns taken by a row span from an earlier row, using up one row
						// of that span each time.
						while (column < cellWidths.Length)
						{
							if (column < rowSpans.Length && rowSpans[column] > 0)
							{
								rowSpans[column]--;
								column++;
								continue;
							}
							break;
						}

						// Cells past the column count are ignored for the rest of the row.
						if (column >= cellWidths.Length)
						{
							break;
						}

						var cellStart = column;
						column += cell.ColumnSpan;

						// A cell with rowspan 3 adds 2 to each column it covers, so the next two
						// rows skip those columns.
						var rowSpan = cell.RowSpan - 1;
						if (rowSpan > 0)
						{
							for (var i = cellStart; i < rowSpans.Length.AtMost(column); i++)
							{
								rowSpans[i] += rowSpan;
							}
						}

						// Cells are read only when they cover a column not yet fixed at span 1;
						// the style width is tried before the width attribute.
						if (!cellWidths.Skip(cellStart).Take(cell.ColumnSpan).All(rw => rw.Span == 1))
						{
							var cssStyle = cell.GetStyle();
							if (cssStyle != null)
							{
								var cellWidth = cssStyle.GetWidth();
								if (!string.IsNullOrEmpty(cellWidth))
								{
									var width = cellWidth.ToTwipTableColWidth(tableWidth);
									if (width != null && width.Value.IsPositive)
									{
										for (var i = cellStart; i < cellWidths.Length.AtMost(column); i++)
										{
											if (cellWidths[i].Span != 1)
											{
												// Entries already at span 1 keep their value; the
												// others take this cell's total width and span, so
												// 3000 twips over 3 columns yields a Width of 1000
												// each.
												cellWidths[i] = new CellWidth(width.Value, cell.ColumnSpan);
											}
										}
									}
								}
							}

							// The width attribute is consulted only if the style did not settle
							// every covered column.
							if (!cellWidths.Skip(cellStart).Take(cell.ColumnSpan).All(rw => rw.Span == 1))
							{
								var cellWidth = cell.GetAttribute(AttributeNames.Width);
								if (!string.IsNullOrEmpty(cellWidth))
								{
									var width = cellWidth.ToTwipTableColWidth(tableWidth);
									if (width != null && width.Value.IsPositive)
									{
										for (var i = cellStart; i < cellWidths.Length.AtMost(column); i++)
										{
											if (cellWidths[i].Span != 1)
											{
												cellWidths[i] = new CellWidth(width.Value, cell.ColumnSpan);
											}
										}
									}
								}
							}
						}
					}

					// Update the width with what was found in this row
					for (var i = 0; i < widths.Length; i++)
					{
						// Only single-column findings become final here; spanning findings stay in
						// the samples for the pass below.
						if (widths[i] == null && cellWidths[i].Span == 1)
						{
							widths[i] = cellWidths[i].Width;
						}
					}

					// Sample maximum 100 rows
					all = rowCount <= MaxRowSampleCount && widths.Any(width => width == null);

					// Stops once more than MaxRowSampleCount rows were seen or every width is
					// known; the row that triggers the stop is not added to the samples.
					if (!all)
					{
						break;
					}

					cellWidthRowSamples.Add(cellWidths);
				}

				// Leaves the section loop as well, so later sections are not read.
				if (!all)
				{
					break;
				}
			}

			// Widths of undefined cells may be spanning, so identify and prepare only for undefined spanning cells, and then loop widths array again
			if (widths.Any(width => width == null) && cellWidthRowSamples.Count != 0)
			{
				for (var i = 0; i < widths.Length; i++)
				{
					if (widths[i] == null)
					{
						// Starts from the first sampled row and prefers any later spanning entry
						// with a smaller span, which divides its width among fewer columns.
						var minSpan = cellWidthRowSamples[0][i];

						for (var r = 1; r < cellWidthRowSamples.Count; r++)
						{
							var sample = cellWidthRowSamples[r][i];
							if (sample.Span > 1 && sample.Span < minSpan.Span)
							{
								minSpan = sample;
							}
						}

						// If we identified a span
						if (minSpan.Span > 0)
						{
							if (minSpan.Width.IsPositive)
							{
								widths[i] = minSpan.Width;
							}
						}
					}
				}
			}
		}

		private void DivideRemainingCellWidths(Twip tableWidth, Twip?[] widths)
		{
			// Example: table width 9000, known widths 3000 and 2000, two unknown columns: each
			// gets (9000 - 5000) / 2 = 2000.
			var count = widths.Count(width => width == null);

			if (count > 0)
			{
				var total = widths.Sum(width => width?.Value ?? 0);
				var remainder = (tableWidth.Value - total) / count;

				// When known widths reach or exceed the table width the share would be zero or
				// negative, so it is raised to 1 twip.
				remainder = remainder.AtLeast(1);

				for (var i = 0; i < widths.Length; i++)
				{
					if (widths[i] == null)
					{
						widths[i] = new Twip(remainder);
					}
				}
			}
		}

		/// <summary>
		/// A width found for a column from a cell, together with the number of columns that cell
		/// spans.
		/// </summary>
		private struct CellWidth
		{
			public Twip TotalWidth;
			public int Span;

			public CellWidth(Twip totalWidth, int span = 1)
			{
				TotalWidth = totalWidth;
				Span = span;
			}

			/// <summary>
			/// Per-column share of TotalWidth, never below 1; it is read only where Span is
			/// positive.
			/// </summary>
			public Twip Width => new Twip((TotalWidth.Value / Span).AtLeast(1));

			public override string ToString()
			{
				return $"{TotalWidth} / {Span} = {Width}";
			}
		}
	}
}
