/*
 * Converts Aspose.Words border settings into document-model cell styles, and can open a one-cell
 * table whose borders and background frame whatever is written next. StartTable builds its cell
 * style through ExtractCellStyle and leaves the builder inside the open cell.
 */
using System;
using System.Linq;
using Aspose.Words;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using Border = RENVETIX.ElsaTia.Common.Text.DocumentModel.Border;
using DocumentBuilder = RENVETIX.ElsaTia.Common.Text.DocumentBuilder;
using TableStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.TableStyle;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal
{
	internal static class BorderExtensions
	{
		/// <summary>
		/// True when at least one of the four sides is visible.
		/// </summary>
		internal static bool IsVisible(this BorderCollection borders) { return borders.Left.IsVisible || borders.Right.IsVisible || borders.Top.IsVisible || borders.Bottom.IsVisible; }

		internal static void StartTable(this BorderCollection borders, System.Drawing.Color backgroundColor, DocumentBuilder documentBuilder)
		{
			var tableStyle = new TableStyle(HorizontalAlignment.Left);
			var columns = new System.Collections.Generic.List<TableColumnDefinition>();
			// A single column 1000 points wide; the cell spans one row and one column.
			var columnDefinition = new TableColumnDefinition(Twip.FromPoints(1000));
			columns.Add(columnDefinition);
			var cellStyle = borders.ExtractCellStyle(backgroundColor, VerticalAlignment.Middle);
			documentBuilder.StartTable(tableStyle, columns);
			documentBuilder.StartTableRow();
			documentBuilder.StartTableCell(cellStyle, 1, 1);
		}

		internal static TableCellStyle ExtractCellStyle(this BorderCollection borders, System.Drawing.Color backgroundColor, VerticalAlignment verticalAlignment)
		{
			var asposeBorders = new[] { borders.Left, borders.Right, borders.Top, borders.Bottom };
			var clearColor = Color.FromValue(1);
			// Each width is rounded and raised to at least 1 point, so 0.25 gives 1 and 2.6 gives
			// 3. LineStyle None yields BorderStyle.None with clearColor, and every other Aspose
			// line style becomes Single in the border's own color.
			var documentModelBorders = asposeBorders.Select(asposeBorder => new Border(Twip.FromPoints(Math.Max(1, Math.Round(asposeBorder.LineWidth))), asposeBorder.LineStyle == LineStyle.None ? ElsaTia.Common.Text.DocumentModel.BorderStyle.None : ElsaTia.Common.Text.DocumentModel.BorderStyle.Single, asposeBorder.LineStyle == LineStyle.None ? clearColor : Color.FromValue(asposeBorder.Color.ToArgb()))).ToList();
			var documentModelBackgroundColor = Color.FromValue(backgroundColor.ToArgb());
			// The list holds left, right, top and bottom, so the indexes reorder them to left,
			// top, right and bottom for the constructor.
			return new TableCellStyle(verticalAlignment, documentModelBorders[0], documentModelBorders[2], documentModelBorders[1], documentModelBorders[3], documentModelBackgroundColor);
		}

	}
}
