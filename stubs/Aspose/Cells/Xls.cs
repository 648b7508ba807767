// Stand-in for the spreadsheet library (Aspose.Cells): the binary .xls format (Excel 97–2003),
// read and written by NPOI's HSSF and copied from and into the ClosedXML workbook that the
// stand-in works on (sheets, cell values and merged cells; written with column widths and bold cells too).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Aspose.Cells
{
	internal static class Xls
	{
		/// <summary>The .xls workbook's sheets as a ClosedXML workbook.</summary>
		internal static XLWorkbook Read(byte[] data)
		{
			using var hssf = new HSSFWorkbook(new MemoryStream(data, false));
			var book = new XLWorkbook();
			for (int s = 0; s < hssf.NumberOfSheets; s++)
			{
				ISheet sheet = hssf.GetSheetAt(s);
				var xlSheet = book.Worksheets.Add(sheet.SheetName);
				foreach (IRow row in sheet)
				{
					foreach (ICell cell in row)
					{
						var xlCell = xlSheet.Cell(cell.RowIndex + 1, cell.ColumnIndex + 1);
						switch (cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType)
						{
							case CellType.Numeric:
								if (DateUtil.IsCellDateFormatted(cell))
									xlCell.SetValue((DateTime)cell.DateCellValue);
								else
									xlCell.SetValue(cell.NumericCellValue);
								break;
							case CellType.String:
								xlCell.SetValue(cell.StringCellValue);
								break;
							case CellType.Boolean:
								xlCell.SetValue(cell.BooleanCellValue);
								break;
						}
					}
				}
				for (int m = 0; m < sheet.NumMergedRegions; m++)
				{
					CellRangeAddress region = sheet.GetMergedRegion(m);
					xlSheet.Range(region.FirstRow + 1, region.FirstColumn + 1, region.LastRow + 1, region.LastColumn + 1).Merge();
				}
			}
			return book;
		}

		/// <summary>Writes the ClosedXML workbook's sheets as an .xls workbook.</summary>
		internal static void Write(XLWorkbook book, Stream stream)
		{
			using var hssf = new HSSFWorkbook();
			var styles = new Dictionary<(bool Bold, bool Date), ICellStyle>();
			ICellStyle StyleOf(bool bold, bool date)
			{
				if (!styles.TryGetValue((bold, date), out ICellStyle style))
				{
					style = hssf.CreateCellStyle();
					IFont font = hssf.CreateFont();
					font.IsBold = bold;
					style.SetFont(font);
					if (date)
						style.DataFormat = HSSFDataFormat.GetBuiltinFormat("m/d/yy h:mm");
					styles[(bold, date)] = style;
				}
				return style;
			}

			foreach (var xlSheet in book.Worksheets.OrderBy(s => s.Position))
			{
				ISheet sheet = hssf.CreateSheet(xlSheet.Name);
				foreach (var xlCell in xlSheet.CellsUsed())
				{
					IRow row = sheet.GetRow(xlCell.Address.RowNumber - 1) ?? sheet.CreateRow(xlCell.Address.RowNumber - 1);
					ICell cell = row.CreateCell(xlCell.Address.ColumnNumber - 1);
					XLCellValue value = xlCell.Value;
					if (value.IsNumber)
						cell.SetCellValue(value.GetNumber());
					else if (value.IsBoolean)
						cell.SetCellValue(value.GetBoolean());
					else if (value.IsDateTime)
						cell.SetCellValue(value.GetDateTime());
					else if (value.IsTimeSpan)
						cell.SetCellValue(value.GetTimeSpan().TotalDays);
					else if (value.IsText)
						cell.SetCellValue(value.GetText());
					if (xlCell.Style.Font.Bold || value.IsDateTime)
						cell.CellStyle = StyleOf(xlCell.Style.Font.Bold, value.IsDateTime);
				}
				foreach (var column in xlSheet.ColumnsUsed())
					sheet.SetColumnWidth(column.ColumnNumber() - 1, (int)Math.Min(255, column.Width) * 256);
				foreach (var range in xlSheet.MergedRanges)
					sheet.AddMergedRegion(new CellRangeAddress(range.FirstRow().RowNumber() - 1, range.LastRow().RowNumber() - 1,
						range.FirstColumn().ColumnNumber() - 1, range.LastColumn().ColumnNumber() - 1));
			}
			hssf.Write(stream, true);
		}
	}
}
