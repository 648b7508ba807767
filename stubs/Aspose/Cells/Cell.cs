// Stand-in for the cell, the cell grid, the light-cells row and the worksheet of the spreadsheet
// library (Aspose.Cells). Every value and style goes to and comes from a ClosedXML worksheet.
using System;
using System.Globalization;
using ClosedXML.Excel;

namespace Aspose.Cells
{
	/// <summary>One cell of a worksheet (row and column are 0-based), read and written through ClosedXML.</summary>
	public class Cell
	{
		internal readonly IXLCell XL;

		internal Cell(IXLCell cell)
		{
			XL = cell;
		}

		/// <summary>0-based row index.</summary>
		public int Row => XL.Address.RowNumber - 1;

		/// <summary>0-based column index.</summary>
		public int Column => XL.Address.ColumnNumber - 1;

		/// <summary>The kind of value the cell holds.</summary>
		public CellValueType Type
		{
			get
			{
				switch (XL.DataType)
				{
					case XLDataType.Blank:
						return CellValueType.IsNull;
					case XLDataType.Boolean:
						return CellValueType.IsBool;
					case XLDataType.Number:
						return CellValueType.IsNumeric;
					case XLDataType.Text:
						return CellValueType.IsString;
					case XLDataType.DateTime:
						return CellValueType.IsDateTime;
					case XLDataType.TimeSpan:
						return CellValueType.IsNumeric;
					case XLDataType.Error:
						return CellValueType.IsError;
					default:
						return CellValueType.IsUnknown;
				}
			}
		}

		/// <summary>The value as text, formatted by the cell's number format.</summary>
		public string StringValue => XL.DataType == XLDataType.Text ? XL.GetText() : XL.GetFormattedString();

		/// <summary>The value as it is shown in the cell.</summary>
		public string DisplayStringValue => XL.GetFormattedString();

		/// <summary>The value as a date.</summary>
		public DateTime DateTimeValue => XL.DataType == XLDataType.DateTime ? XL.GetDateTime() : DateTime.FromOADate(DoubleValue);

		/// <summary>The value as a number.</summary>
		public double DoubleValue
		{
			get
			{
				switch (XL.DataType)
				{
					case XLDataType.Number:
						return XL.GetDouble();
					case XLDataType.Boolean:
						return XL.GetBoolean() ? 1 : 0;
					case XLDataType.DateTime:
						return XL.GetDateTime().ToOADate();
					case XLDataType.Text:
						return double.TryParse(XL.GetText(), NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : 0;
					default:
						return 0;
				}
			}
		}

		/// <summary>The value as a whole number.</summary>
		public int IntValue => (int)DoubleValue;

		/// <summary>The value as a boolean.</summary>
		public bool BoolValue => XL.DataType == XLDataType.Boolean ? XL.GetBoolean() : DoubleValue != 0;

		/// <summary>The raw value (string, double, bool, DateTime or null).</summary>
		public object Value
		{
			get
			{
				switch (XL.DataType)
				{
					case XLDataType.Blank:
						return null;
					case XLDataType.Boolean:
						return XL.GetBoolean();
					case XLDataType.Number:
						return XL.GetDouble();
					case XLDataType.DateTime:
						return XL.GetDateTime();
					default:
						return XL.GetFormattedString();
				}
			}
		}

		/// <summary>The cell holds a formula.</summary>
		public bool IsFormula => XL.HasFormula;

		/// <summary>
		/// The cell's text as HTML: one Font element a run (the whole text when it has no runs of
		/// its own), its style naming the run's font family, size and colour (#rrggbb).
		/// </summary>
		public string HtmlString
		{
			get
			{
				var workbook = XL.Worksheet.Workbook as XLWorkbook;
				var html = new System.Text.StringBuilder();
				if (XL.HasRichText)
				{
					foreach (var run in XL.GetRichText())
						AppendHtmlRun(html, run.Text, run.FontName, run.FontSize, CellsConvert.FromXL(run.FontColor, workbook));
				}
				else
				{
					var font = XL.Style.Font;
					AppendHtmlRun(html, XL.GetFormattedString(), font.FontName, font.FontSize, CellsConvert.FromXL(font.FontColor, workbook));
				}
				return html.ToString();
			}
		}

		private static void AppendHtmlRun(System.Text.StringBuilder html, string text, string fontName, double fontSize, System.Drawing.Color color)
		{
			html.Append("<Font Style=\"FONT-FAMILY: ").Append(fontName).Append(";FONT-SIZE: ")
				.Append(fontSize.ToString(CultureInfo.InvariantCulture)).Append("pt;");
			if (!color.IsEmpty)
				html.Append("COLOR: #").Append(color.R.ToString("x2")).Append(color.G.ToString("x2")).Append(color.B.ToString("x2")).Append(';');
			html.Append("\">").Append(System.Net.WebUtility.HtmlEncode(text)).Append("</Font>");
		}

		/// <summary>The cell has a style of its own (not the worksheet's default).</summary>
		public bool IsStyleSet => !XL.Style.Equals(XL.Worksheet.Style);

		/// <summary>Writes a text; a leading apostrophe is dropped and marks the text as text.</summary>
		public void PutValue(string value)
		{
			if (value != null && value.StartsWith("'", StringComparison.Ordinal))
			{
				XL.SetValue(value.Substring(1));
				XL.Style.IncludeQuotePrefix = true;
				return;
			}
			XL.SetValue(value);
		}

		/// <summary>Writes a number.</summary>
		public void PutValue(int value) => XL.SetValue(value);

		/// <summary>Writes a number.</summary>
		public void PutValue(double value) => XL.SetValue(value);

		/// <summary>Writes a boolean.</summary>
		public void PutValue(bool value) => XL.SetValue(value);

		/// <summary>Writes a date.</summary>
		public void PutValue(DateTime value) => XL.SetValue(value);

		/// <summary>Writes a value of any of the supported kinds (others as their text).</summary>
		public void PutValue(object value)
		{
			switch (value)
			{
				case null:
					XL.Clear(XLClearOptions.Contents);
					break;
				case string s:
					PutValue(s);
					break;
				case bool b:
					PutValue(b);
					break;
				case DateTime d:
					PutValue(d);
					break;
				case int i:
					PutValue(i);
					break;
				case long or float or double or decimal or short or byte:
					PutValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
					break;
				default:
					PutValue(value.ToString());
					break;
			}
		}

		/// <summary>A copy of the cell's style; changes take effect through <see cref="SetStyle(Style)"/>.</summary>
		public Style GetStyle() => CellsConvert.ReadStyle(XL);

		/// <summary>Gives the cell the whole style.</summary>
		public void SetStyle(Style style) => CellsConvert.WriteStyle(XL, style, null);

		/// <summary>Gives the cell the parts of the style that the flag names.</summary>
		public void SetStyle(Style style, StyleFlag flag) => CellsConvert.WriteStyle(XL, style, flag ?? new StyleFlag { All = true });

		/// <summary>The font of the characters from <paramref name="startIndex"/> on, <paramref name="length"/> long.</summary>
		public FontSetting Characters(int startIndex, int length)
		{
			var run = XL.GetRichText().Substring(startIndex, length);
			var font = new Font();
			font.CopyFrom(GetStyle().Font);
			var setting = new FontSetting(new Font(run));
			setting.Font.CopyFrom(font);
			return setting;
		}
	}

	/// <summary>A row as the light-cells reader reports it.</summary>
	public class Row
	{
		internal Row(int index, IXLRow row)
		{
			Index = index;
			XL = row;
		}

		internal IXLRow XL { get; }

		/// <summary>0-based row index.</summary>
		public int Index { get; }

		/// <summary>Row height in points.</summary>
		public double Height => XL?.Height ?? 0;

		/// <summary>The last cell of the row that holds something; null for an empty row.</summary>
		public Cell LastCell
		{
			get
			{
				var last = XL?.LastCellUsed(XLCellsUsedOptions.All);
				return last == null ? null : new Cell(last);
			}
		}
	}

	/// <summary>The cell grid of a worksheet (0-based indices).</summary>
	public class Cells
	{
		private readonly IXLWorksheet Sheet;
		private int maxTouchedRow = -1;
		private int maxTouchedColumn = -1;

		internal Cells(IXLWorksheet sheet)
		{
			Sheet = sheet;
		}

		/// <summary>The cell at the 0-based row and column; it is created when missing.</summary>
		public Cell this[int row, int column]
		{
			get
			{
				maxTouchedRow = Math.Max(maxTouchedRow, row);
				maxTouchedColumn = Math.Max(maxTouchedColumn, column);
				return new Cell(Sheet.Cell(row + 1, column + 1));
			}
		}

		/// <summary>The cell at an A1-style name.</summary>
		public Cell this[string cellName] => new Cell(Sheet.Cell(cellName));

		/// <summary>Index of the last row holding a cell, -1 on an empty sheet.</summary>
		public int MaxRow
		{
			get
			{
				var last = Sheet.LastRowUsed(XLCellsUsedOptions.All);
				return Math.Max(maxTouchedRow, last == null ? -1 : last.RowNumber() - 1);
			}
		}

		/// <summary>Index of the last column holding a cell, -1 on an empty sheet.</summary>
		public int MaxColumn
		{
			get
			{
				var last = Sheet.LastColumnUsed(XLCellsUsedOptions.All);
				return Math.Max(maxTouchedColumn, last == null ? -1 : last.ColumnNumber() - 1);
			}
		}

		/// <summary>Index of the last row holding data, -1 on an empty sheet.</summary>
		public int MaxDataRow => (Sheet.LastRowUsed()?.RowNumber() ?? 0) - 1;

		/// <summary>Index of the last column holding data, -1 on an empty sheet.</summary>
		public int MaxDataColumn => (Sheet.LastColumnUsed()?.ColumnNumber() ?? 0) - 1;

		/// <summary>Inserts an empty row at the index; the rows below move down.</summary>
		public void InsertRow(int rowIndex) => InsertRows(rowIndex, 1);

		/// <summary>Inserts empty rows at the index; the rows below move down.</summary>
		public void InsertRows(int rowIndex, int totalRows)
		{
			if (totalRows <= 0)
				return;
			if (rowIndex > MaxRow)
				return; // nothing below to move
			Sheet.Row(rowIndex + 1).InsertRowsAbove(totalRows);
			if (maxTouchedRow >= rowIndex)
				maxTouchedRow += totalRows;
		}

		/// <summary>Inserts an empty column at the index; the columns to the right move right.</summary>
		public void InsertColumn(int columnIndex)
		{
			if (columnIndex > MaxColumn)
				return; // nothing to the right to move
			Sheet.Column(columnIndex + 1).InsertColumnsBefore(1);
			if (maxTouchedColumn >= columnIndex)
				maxTouchedColumn++;
		}

		/// <summary>Merges the block of cells that starts at the row and column.</summary>
		public void Merge(int firstRow, int firstColumn, int totalRows, int totalColumns)
		{
			if (totalRows < 1 || totalColumns < 1 || (totalRows == 1 && totalColumns == 1))
				return;
			Sheet.Range(firstRow + 1, firstColumn + 1, firstRow + totalRows, firstColumn + totalColumns).Merge();
		}

		/// <summary>Sets a column's width in characters.</summary>
		public void SetColumnWidth(int column, double width) => Sheet.Column(column + 1).Width = width;

		/// <summary>Sets a row's height in points.</summary>
		public void SetRowHeight(int row, double height) => Sheet.Row(row + 1).Height = height;

		/// <summary>A column's width in characters.</summary>
		public double GetColumnWidth(int column) => Sheet.Column(column + 1).Width;
	}

	/// <summary>One worksheet of a workbook, backed by a ClosedXML worksheet.</summary>
	public class Worksheet
	{
		internal readonly IXLWorksheet XL;

		internal Worksheet(IXLWorksheet sheet)
		{
			XL = sheet;
			Cells = new Cells(sheet);
		}

		/// <summary>The sheet's name (Excel allows at most 31 characters).</summary>
		public string Name
		{
			get => XL.Name;
			set => XL.Name = value;
		}

		/// <summary>0-based position in the workbook.</summary>
		public int Index => XL.Position - 1;

		/// <summary>The cell grid.</summary>
		public Cells Cells { get; }

		/// <summary>Fits every used column's width to its contents.</summary>
		public void AutoFitColumns()
		{
			try
			{
				XL.Columns().AdjustToContents();
			}
			catch (Exception)
			{
				// ClosedXML measures text with the fonts it finds; without them the widths stay.
			}
		}

		/// <summary>Fits one column's width to its contents.</summary>
		public void AutoFitColumn(int columnIndex)
		{
			try
			{
				XL.Column(columnIndex + 1).AdjustToContents();
			}
			catch (Exception)
			{
				// See AutoFitColumns.
			}
		}

		/// <summary>Fits one row's height to its contents.</summary>
		public void AutoFitRow(int rowIndex)
		{
			try
			{
				XL.Row(rowIndex + 1).AdjustToContents();
			}
			catch (Exception)
			{
				// See AutoFitColumns.
			}
		}

		/// <summary>Freezes the top <paramref name="freezedRows"/> rows and left <paramref name="freezedColumns"/> columns.</summary>
		public void FreezePanes(int row, int column, int freezedRows, int freezedColumns)
		{
			XL.SheetView.Freeze(Math.Max(0, freezedRows), Math.Max(0, freezedColumns));
		}

		/// <summary>Reads the frozen panes; false (and zeros) when nothing is frozen.</summary>
		public bool GetFreezedPanes(out int row, out int column, out int freezedRows, out int freezedColumns)
		{
			freezedRows = XL.SheetView.SplitRow;
			freezedColumns = XL.SheetView.SplitColumn;
			row = freezedRows;
			column = freezedColumns;
			return freezedRows > 0 || freezedColumns > 0;
		}
	}
}
