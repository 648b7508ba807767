// Stand-in for the load and save options, the light-cells interfaces and the exception of the
// spreadsheet library (Aspose.Cells). Only the members that the desktop program uses.
using System;
using System.Text;

namespace Aspose.Cells
{
	/// <summary>Thrown when a workbook can't be read or written.</summary>
	public class CellsException : Exception
	{
		/// <summary>Creates the exception with its message.</summary>
		public CellsException(string message) : base(message)
		{
		}

		/// <summary>Creates the exception with its message and cause.</summary>
		public CellsException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	/// <summary>
	/// Receives a workbook's sheets, rows and cells one by one while it loads. Each Start… call
	/// returning false skips that sheet, row or cell.
	/// </summary>
	public interface LightCellsDataHandler
	{
		/// <summary>A sheet starts; false skips it.</summary>
		bool StartSheet(Worksheet sheet);

		/// <summary>A row (0-based) starts; false skips it.</summary>
		bool StartRow(int rowIndex);

		/// <summary>The row's data follows.</summary>
		bool ProcessRow(Row row);

		/// <summary>A cell (0-based column) starts; false skips it.</summary>
		bool StartCell(int columnIndex);

		/// <summary>The cell with its value.</summary>
		bool ProcessCell(Cell cell);
	}

	/// <summary>Supplies a workbook's cells one by one while it is saved.</summary>
	public interface LightCellsDataProvider
	{
		/// <summary>Whether repeated strings are gathered (not used by the stand-in).</summary>
		bool IsGatherString();

		/// <summary>The next column index of the current row, or -1 when the row ends.</summary>
		int NextCell();

		/// <summary>The next row index, or -1 when the sheet ends.</summary>
		int NextRow();

		/// <summary>Fills the cell.</summary>
		void StartCell(Cell cell);

		/// <summary>A row starts.</summary>
		void StartRow(Row row);

		/// <summary>A sheet starts; false leaves it as it is.</summary>
		bool StartSheet(int sheetIndex);
	}

	/// <summary>Chooses the sheets that are loaded.</summary>
	public class LoadFilter
	{
		/// <summary>The 0-based indices of the sheets to load, in order; null for all.</summary>
		public virtual int[] SheetsInLoadingOrder => null;
	}

	/// <summary>How a workbook is loaded.</summary>
	public class LoadOptions
	{
		/// <summary>Options that detect the format.</summary>
		public LoadOptions()
		{
		}

		/// <summary>Options for the given format.</summary>
		public LoadOptions(LoadFormat loadFormat)
		{
			LoadFormat = loadFormat;
		}

		/// <summary>The format of the file.</summary>
		public LoadFormat LoadFormat { get; set; }

		/// <summary>Receives the cells one by one while loading.</summary>
		public LightCellsDataHandler LightCellsDataHandler { get; set; }

		/// <summary>Chooses the sheets that are loaded.</summary>
		public LoadFilter LoadFilter { get; set; }

		/// <summary>The password of a protected workbook.</summary>
		public string Password { get; set; }
	}

	/// <summary>How a text (CSV) workbook is loaded.</summary>
	public class TxtLoadOptions : LoadOptions
	{
		/// <summary>Options for comma separated text.</summary>
		public TxtLoadOptions() : base(LoadFormat.Csv)
		{
		}

		/// <summary>Options for the given text format.</summary>
		public TxtLoadOptions(LoadFormat loadFormat) : base(loadFormat)
		{
			if (loadFormat == LoadFormat.TabDelimited)
				Separator = '\t';
		}

		/// <summary>The field separator.</summary>
		public char Separator { get; set; } = ',';

		/// <summary>The text's encoding; null lets the byte order mark decide (UTF-8 without one).</summary>
		public Encoding Encoding { get; set; }
	}

	/// <summary>How a workbook is saved.</summary>
	public abstract class SaveOptions
	{
		/// <summary>Options for the given format.</summary>
		protected SaveOptions(SaveFormat saveFormat)
		{
			SaveFormat = saveFormat;
		}

		/// <summary>The format written.</summary>
		public SaveFormat SaveFormat { get; }

		/// <summary>Folder for temporary files (not needed by the stand-in).</summary>
		public string CachedFileFolder { get; set; }
	}

	/// <summary>Saving as .xlsx.</summary>
	public class OoxmlSaveOptions : SaveOptions
	{
		/// <summary>Options for .xlsx.</summary>
		public OoxmlSaveOptions() : base(SaveFormat.Xlsx)
		{
		}

		/// <summary>Options for the given Office Open XML format.</summary>
		public OoxmlSaveOptions(SaveFormat saveFormat) : base(saveFormat)
		{
		}

		/// <summary>Supplies the cells one by one while saving.</summary>
		public LightCellsDataProvider LightCellsDataProvider { get; set; }
	}

	/// <summary>Saving as the binary Excel 97–2003 format (.xls).</summary>
	public class XlsSaveOptions : SaveOptions
	{
		/// <summary>Options for .xls.</summary>
		public XlsSaveOptions() : base(SaveFormat.Excel97To2003)
		{
		}
	}

	/// <summary>Saving as delimited text.</summary>
	public class TxtSaveOptions : SaveOptions
	{
		/// <summary>Options for CSV.</summary>
		public TxtSaveOptions() : base(SaveFormat.Csv)
		{
		}

		/// <summary>Options for the given text format.</summary>
		public TxtSaveOptions(SaveFormat saveFormat) : base(saveFormat)
		{
			if (saveFormat == SaveFormat.TabDelimited)
				Separator = '\t';
		}

		/// <summary>The field separator.</summary>
		public char Separator { get; set; } = ',';

		/// <summary>The text's encoding (UTF-8 by default).</summary>
		public Encoding Encoding { get; set; } = new UTF8Encoding(true);
	}

	/// <summary>Saving as HTML.</summary>
	public class HtmlSaveOptions : SaveOptions
	{
		/// <summary>Options for HTML.</summary>
		public HtmlSaveOptions() : base(SaveFormat.Html)
		{
		}

		/// <summary>Whether HTML tags in cell text are kept as markup (true) or written as text (false).</summary>
		public bool ParseHtmlTagInCell { get; set; } = true;
	}

	/// <summary>Settings of a workbook.</summary>
	public class WorkbookSettings
	{
		/// <summary>Whether Excel's limits (for instance 32,767 characters in a cell) are checked.</summary>
		public bool CheckExcelRestriction { get; set; } = true;
	}
}
