/*
 * Converts Aspose.Words border collections into the document model's border and cell-style types.
 * StartTable uses ExtractCellStyle to open a one-column, one-row table on a DocumentBuilder, and
 * leaves that table's only cell open for the content that follows.
 */
using Aspose.Words;
using Aspose.Words.Tables;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using System;
using System.Collections.Generic;
using System.Linq;
using Border = RENVETIX.ElsaTia.Common.Text.DocumentModel.Border;
using Color = RENVETIX.ElsaTia.Common.Text.DocumentModel.Color;
using HorizontalAlignment = RENVETIX.ElsaTia.Common.Text.DocumentModel.HorizontalAlignment;
using TableStyle = RENVETIX.ElsaTia.Common.Text.DocumentModel.TableStyle;
using VerticalAlignment = RENVETIX.ElsaTia.Common.Text.DocumentModel.VerticalAlignment;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;

/// <summary>
/// Wrappers for ATLAS.ti borders
/// </summary>
internal static class BorderExtensions
{
	/// <summary>
	/// Whether any of the borders is visible
	/// </summary>
	/// <param name="borders">The borders</param>
	/// <returns></returns>
	internal static bool IsVisible(this BorderCollection borders) =>
		borders.Left.IsVisible ||
		borders.Right.IsVisible ||
		borders.Top.IsVisible ||
		borders.Bottom.IsVisible;

	/// <summary>
	/// Starts the table, as far as the visitor should visit cells next
	/// </summary>
	/// <param name="borders"></param>
	/// <param name="backgroundColor"></param>
	/// <param name="documentBuilder"></param>
	internal static void StartTable(this BorderCollection borders, System.Drawing.Color backgroundColor,
		RENVETIX.ElsaTia.Common.Text.DocumentBuilder documentBuilder)
	{
		// The table always gets a single centered column with a fixed width given in points, so
		// the bordered content sits in exactly one cell.
		var tableStyle = new TableStyle(HorizontalAlignment.Center);
		var columns = new List<TableColumnDefinition>();
		var columnDefinition = new TableColumnDefinition(Twip.FromPoints(1000));
		columns.Add(columnDefinition);
		// The style is built before any builder call, so a failure here leaves the builder
		// untouched.
		var cellStyle = borders.ExtractCellStyle(backgroundColor, VerticalAlignment.Top);
		documentBuilder.StartTable(tableStyle, columns);
		documentBuilder.StartTableRow();
		// Only the table, row and cell are started here and nothing in this method ends them, so
		// the caller must close them after writing the content.
		documentBuilder.StartTableCell(cellStyle, 1, 1);
	}

	/// <summary>
	/// Extract table cell style from borders
	/// </summary>
	/// <param name="borders"></param>
	/// <param name="backgroundColor"></param>
	/// <param name="verticalAlignment"></param>
	/// <returns></returns>
	internal static TableCellStyle ExtractCellStyle(this BorderCollection borders, System.Drawing.Color backgroundColor,
		VerticalAlignment verticalAlignment)
	{
		// Sides are gathered as left, right, top, bottom, and the indexes used in the return
		// statement depend on this order.
		Aspose.Words.Border[] asposeBorders = { borders.Left, borders.Right, borders.Top, borders.Bottom };
		var clearColor = Color.FromValue(0x1); // 0x1 is transparent
		// Widths are rounded and raised to at least one point: 0.25 gives 1, 2.6 gives 3, and 2.5
		// gives 2 because Math.Round rounds halves to even. Any line style other than None becomes
		// Solid.
		var generatedBorders = asposeBorders.Select(asposeBorder => new Border(
				Twip.FromPoints(Math.Max(1, Math.Round(asposeBorder.LineWidth))),
				asposeBorder.LineStyle == LineStyle.None ? BorderStyle.Clear : BorderStyle.Solid,
				asposeBorder.LineStyle == LineStyle.None ? clearColor : Color.FromValue(asposeBorder.Color.ToArgb())))
			.ToList();
		var background = Color.FromValue(backgroundColor.ToArgb());
		// Indexes 0, 2, 1, 3 pass left, top, right, bottom to the constructor.
		return new TableCellStyle(verticalAlignment, generatedBorders[0], generatedBorders[2], generatedBorders[1], generatedBorders[3], background);
	}
}
