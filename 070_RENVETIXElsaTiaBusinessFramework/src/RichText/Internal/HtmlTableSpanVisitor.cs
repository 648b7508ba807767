/*
 * Recovers row and column spans and CSS cell padding for a Word document's tables by saving the
 * document as HTML and reading the HTML tables back. The constructor does all of the parsing and
 * reports progress as it goes. During the visit, VisitCellStart pairs each Word table with the
 * HTML table at the same position, fills Table2TableInfo and passes the Word width of auto-width
 * cells to the matching HTML cell.
 */
using Aspose.Words;
using Aspose.Words.Saving;
using Aspose.Words.Tables;
using RENVETIX.ElsaTia.Common.Text.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;

/// <summary>
/// A visitor that uses HTML to determine the table span in a Word document
/// </summary>
internal class HtmlTableSpanVisitor : DocumentVisitor
{
	/// <summary>
	/// Saving handler that avoids images being saved at all
	/// </summary>
	private class HandleImageSaving : IImageSavingCallback
	{
		/// <summary>
		/// Every image is written to Stream.Null, so the HTML export produces no image files.
		/// </summary>
		void IImageSavingCallback.ImageSaving(ImageSavingArgs args) =>
			args.ImageStream = Stream.Null;
	}

	/// <summary>
	/// Creates a new visitor
	/// </summary>
	/// <param name="document">The document to convert</param>
	/// <param name="progressCallback">The callback to call when operation progress is made</param>
	public HtmlTableSpanVisitor(Document document, Func<float, string, Task> progressCallback)
	{
		// Header and footer tables are excluded, in line with the export, which leaves headers and
		// footers out. This list and TableInfos must line up by index.
		WordTables = document
			.GetChildNodes(NodeType.Table, true)
			.Where(n => !n.IsPartOfHeaderOrFooter())
			.ToArray();

		if (!WordTables.Any())
			return;

		progressCallback.Invoke(2.5f, "Converting document for table inspection...");

		var memoryStream = new MemoryStream();

		var htmlSaveOptions = new HtmlSaveOptions
		{
			ExportHeadersFootersMode = ExportHeadersFootersMode.None,
			ImageSavingCallback = new HandleImageSaving(),
			ImagesFolder = "/tmp/htmldoc" // We don't save the images, but this must be set, otherwise an exception will be thrown
		};

		try
		{
			// PageCount is read only for its side effect and the value is discarded. A
			// NullReferenceException from it is ignored so that the save still runs.
			_ = document.PageCount;
		}
		// ReSharper disable once RedundantEmptySuffix
		catch (NullReferenceException)
		{
		}

		document.Save(memoryStream, htmlSaveOptions);

		progressCallback.Invoke(3f, "Loading converted document...");

		var htmlDoc = new XmlDocument();
		memoryStream.Position = 0;
		// XmlDocument.Load needs the exported HTML to be well-formed XML. Otherwise it throws and
		// the visitor is not created.
		htmlDoc.Load(memoryStream);

		var htmlTables = htmlDoc.DocumentElement?.SelectNodes("//table");

		if (htmlTables == null)
			return;

		progressCallback.Invoke(3.5f, "Analyzing table cells...");
		
		var tableNumber = 0;

		foreach (XmlNode table in htmlTables)
		{
			var tableInfo = GetTableInfo(table, tableNumber);
			if (tableInfo != null)
			{
				TableInfos.Add(tableInfo);
				tableNumber++;
			}
		}
	}

	private static TableInfo? GetTableInfo(XmlNode table, int tableNumber)
	{
		var info = new TableInfo();
		// Only rows that are direct children of the table or of its thead or tbody are read, so
		// rows of nested tables are not mixed in.
		var rows = table.SelectNodes("tr|thead/tr|tbody/tr");
		if (rows == null)
			return null;

		var rowNumber = 0;

		foreach (XmlNode tr in rows)
		{
			var cells = GetCellInfos(tr, tableNumber, rowNumber);
			if (cells != null)
			{
				info.Rows.Add(cells);
				rowNumber++;
			}
		}

		return info;
	}

	private static List<TableCellInfo>? GetCellInfos(XmlNode row, int tableNumber, int rowNumber)
	{
		var cells = new List<TableCellInfo>();

		var columnNumber = 0;

		var rowCells = row.SelectNodes("td");

		if (rowCells == null)
			return null;

		foreach (XmlNode cell in rowCells)
		{
			var cellInfo = GetCellInfo(cell, tableNumber, rowNumber, columnNumber);
			if (cellInfo != null)
			{
				cells.Add(cellInfo);
				// The column advances by the span, so cells with colspan 2 and then 1 sit at
				// columns 0 and 2.
				columnNumber += cellInfo.ColumnSpan;
			}
		}

		return cells;
	}

	private static TableCellInfo? GetCellInfo(XmlNode cell, int tableNumber, int rowNumber, int columnNumber)
	{
		var colspanAttribute = cell.Attributes?["colspan"];
		var rowspanAttribute = cell.Attributes?["rowspan"];

		var columnSpan = colspanAttribute == null ? 1 : int.Parse(colspanAttribute.Value);
		var rowSpan = rowspanAttribute == null ? 1 : int.Parse(rowspanAttribute.Value);

		var styleAttribute = cell.Attributes?["style"];
		// A cell without a style attribute yields null and is skipped without advancing the
		// column. A th cell is never selected at all.
		if (styleAttribute == null)
			return null;

		var styleAttributes = styleAttribute.Value.Split(';');

		var tableCellPadding = new TableCellPadding();

		// The style is split into declarations and then into name/value pairs, and only values
		// ending in pt are used. For example, padding-left:5.4pt gives the key padding-left and
		// the parts [5.4]. The key is trimmed but the value is not.
		foreach (var property in styleAttributes.Select(styleAttribute => styleAttribute.Split(':')).Where(property => property.Length == 2))
		{
			var value = property[1];
			if (!value.EndsWith("pt"))
				continue;

			var valueParts = value.Split(new[] { "pt" }, StringSplitOptions.RemoveEmptyEntries);
			var key = property[0].Trim();
			tableCellPadding.ParseCss(key, valueParts);
		}

		return new TableCellInfo(tableNumber, rowNumber, columnNumber, rowSpan, columnSpan, tableCellPadding);
	}

	/// <summary>
	/// Called when the cell start is visited
	/// </summary>
	/// <param name="cell">The cell to visit</param>
	/// <returns></returns>
	public override VisitorAction VisitCellStart(Cell cell)
	{
		var t = cell.ParentRow.ParentTable;
		// Each Word table is mapped once, on its first visited cell, to the HTML table with the
		// same index.
		if (!Table2TableInfo.ContainsKey(t))
		{
			var tableIndex = Array.IndexOf(WordTables, t);
			if (tableIndex >= 0 && TableInfos.Count > tableIndex)
			{
				var ti = TableInfos[tableIndex];
				Table2TableInfo[t] = ti;
			}
		}

		// Only auto-width cells are changed. The lookup uses the Word row index and the cell's
		// index within its row, and any index that is out of range is skipped.
		if (cell.CellFormat.PreferredWidth.Equals(PreferredWidth.Auto))
		{
			var tableIndex = Array.IndexOf(WordTables, t);
			if (tableIndex >= 0 && TableInfos.Count > tableIndex)
			{
				var htmlTable = TableInfos[tableIndex];
				var rowIndex = t.Rows.IndexOf(cell.ParentRow);
				if (rowIndex >= 0 && rowIndex < htmlTable.Rows.Count)
				{
					var row = htmlTable.Rows[rowIndex];
					var cellIndex = cell.ParentRow.IndexOf(cell);
					if (cellIndex >= 0 && cellIndex < row.Count)
					{
						row[cellIndex].ChangeContentWidth((float)cell.CellFormat.Width);
					}
				}
			}
		}

		return VisitorAction.Continue;
	}

	/// <summary>
	/// Table info mapping the tables in a document
	/// </summary>
	public readonly Dictionary<Table, TableInfo> Table2TableInfo = new();

	private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

	private readonly Node[] WordTables;
	private readonly List<TableInfo> TableInfos = new();
}

/// <summary>
/// Information about a table in HTML
/// </summary>
internal class TableInfo
{
	/// <summary>
	/// The rows of the table
	/// </summary>
	public readonly List<List<TableCellInfo>> Rows = new();
}
