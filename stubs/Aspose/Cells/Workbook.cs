// Stand-in for the workbook and its sheet collection of the spreadsheet library (Aspose.Cells).
// ClosedXML does the work: .xlsx files are read and written through it; CSV text is parsed into
// and written from its cells; HTML and PDF copies are written from its cells (PDF through
// PDFsharp); binary .xls files are read and written by NPOI and copied from and into its cells.
// The OpenDocument .ods format is read and written by no served package: the stand-in says so
// with a CellsException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using ClosedXML.Excel;

namespace Aspose.Cells
{
	/// <summary>The sheets of a workbook.</summary>
	public class WorksheetCollection : IEnumerable<Worksheet>
	{
		private readonly Workbook Book;

		internal WorksheetCollection(Workbook book)
		{
			Book = book;
		}

		private IEnumerable<Worksheet> Sheets => Book.XL.Worksheets.OrderBy(s => s.Position).Select(Book.Wrap);

		/// <summary>Number of sheets.</summary>
		public int Count => Book.XL.Worksheets.Count;

		/// <summary>The sheet at the 0-based index.</summary>
		public Worksheet this[int index] => Book.Wrap(Book.XL.Worksheet(index + 1));

		/// <summary>The sheet with the name, or null.</summary>
		public Worksheet this[string name] => Book.XL.TryGetWorksheet(name, out IXLWorksheet sheet) ? Book.Wrap(sheet) : null;

		/// <summary>0-based index of the sheet shown when the file opens.</summary>
		public int ActiveSheetIndex
		{
			get
			{
				var active = Book.XL.Worksheets.FirstOrDefault(s => s.TabActive);
				return active == null ? 0 : active.Position - 1;
			}
			set
			{
				if (value < 0 || value >= Count)
					return;
				foreach (var sheet in Book.XL.Worksheets)
				{
					sheet.TabActive = false;
					sheet.TabSelected = false;
				}
				var activeSheet = Book.XL.Worksheet(value + 1);
				activeSheet.SetTabActive();
				activeSheet.TabSelected = true;
			}
		}

		/// <summary>Adds a sheet with a free name ("SheetN") and returns its index.</summary>
		public int Add()
		{
			int n = Count + 1;
			while (Book.XL.Worksheets.Contains("Sheet" + n))
				n++;
			return Add("Sheet" + n).Index;
		}

		/// <summary>Adds a sheet with the name.</summary>
		public Worksheet Add(string sheetName) => Book.Wrap(Book.XL.Worksheets.Add(sheetName));

		/// <inheritdoc/>
		public IEnumerator<Worksheet> GetEnumerator() => Sheets.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>
	/// A spreadsheet in memory, held as a ClosedXML workbook. A new workbook has one empty sheet.
	/// </summary>
	public class Workbook : IDisposable
	{
		internal XLWorkbook XL;
		private readonly Dictionary<IXLWorksheet, Worksheet> SheetWrappers = new Dictionary<IXLWorksheet, Worksheet>();

		/// <summary>A new workbook with one empty sheet ("Sheet1").</summary>
		public Workbook()
		{
			XL = new XLWorkbook();
			XL.Worksheets.Add("Sheet1");
			Init();
		}

		/// <summary>Opens a workbook file (the format is taken from the file).</summary>
		public Workbook(string file) : this(file, new LoadOptions())
		{
		}

		/// <summary>Opens a workbook file with the options.</summary>
		public Workbook(string file, LoadOptions loadOptions)
		{
			using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				Load(stream, Path.GetExtension(file), loadOptions ?? new LoadOptions());
			}
		}

		/// <summary>Opens a workbook from a stream (the format is taken from its content).</summary>
		public Workbook(Stream stream) : this(stream, new LoadOptions())
		{
		}

		/// <summary>Opens a workbook from a stream with the options.</summary>
		public Workbook(Stream stream, LoadOptions loadOptions)
		{
			Load(stream, null, loadOptions ?? new LoadOptions());
		}

		private void Init()
		{
			Worksheets = new WorksheetCollection(this);
			Settings = new WorkbookSettings();
		}

		internal Worksheet Wrap(IXLWorksheet sheet)
		{
			if (!SheetWrappers.TryGetValue(sheet, out Worksheet wrapper))
			{
				wrapper = new Worksheet(sheet);
				SheetWrappers[sheet] = wrapper;
			}
			return wrapper;
		}

		/// <summary>The sheets.</summary>
		public WorksheetCollection Worksheets { get; private set; }

		/// <summary>Settings of the workbook.</summary>
		public WorkbookSettings Settings { get; private set; }

		/// <summary>The format the workbook was read from, or is meant to be saved in.</summary>
		public FileFormatType FileFormat { get; set; } = FileFormatType.Xlsx;

		/// <summary>The workbook's default style.</summary>
		public Style DefaultStyle
		{
			get
			{
				return CellsConvert.ReadStyle(XL.Style, XL);
			}
		}

		/// <summary>Creates a free-standing style.</summary>
		public Style CreateStyle() => new Style();

		/// <summary>
		/// Accepts tracked changes. The workbooks the stand-in reads hold no revisions (ClosedXML keeps
		/// the final cell values), so there is nothing to do.
		/// </summary>
		public void AcceptAllRevisions()
		{
		}

		#region Loading

		private void Load(Stream stream, string extension, LoadOptions options)
		{
			byte[] data = ReadAll(stream);
			LoadFormat format = options.LoadFormat;
			if (format == LoadFormat.Auto)
				format = Detect(data, extension);

			switch (format)
			{
				case LoadFormat.Xlsx:
					try
					{
						XL = new XLWorkbook(new MemoryStream(data, false));
					}
					catch (Exception e)
					{
						throw new CellsException("The file is not a readable .xlsx workbook: " + e.Message, e);
					}
					FileFormat = FileFormatType.Xlsx;
					break;
				case LoadFormat.Csv:
				case LoadFormat.TabDelimited:
					var txtOptions = options as TxtLoadOptions;
					char separator = txtOptions?.Separator ?? (format == LoadFormat.TabDelimited ? '\t' : ',');
					XL = ReadDelimited(data, separator, txtOptions?.Encoding);
					FileFormat = FileFormatType.Csv;
					break;
				case LoadFormat.Excel97To2003:
					try
					{
						XL = Xls.Read(data);
					}
					catch (Exception e)
					{
						throw new CellsException("The file is not a readable .xls workbook: " + e.Message, e);
					}
					FileFormat = FileFormatType.Excel97To2003;
					break;
				case LoadFormat.Ods:
					throw new CellsException("The spreadsheet stand-in reads .xlsx, .xls and CSV files only; no served package reads the OpenDocument .ods format.");
				default:
					throw new CellsException("The spreadsheet stand-in reads .xlsx, .xls and CSV files only; it can't read " + format + ".");
			}

			if (XL.Worksheets.Count == 0)
				XL.Worksheets.Add("Sheet1");
			Init();

			int[] sheets = options.LoadFilter?.SheetsInLoadingOrder;
			if (sheets != null)
			{
				var keep = new HashSet<IXLWorksheet>(sheets.Where(i => i >= 0 && i < XL.Worksheets.Count).Select(i => XL.Worksheet(i + 1)));
				foreach (var sheet in XL.Worksheets.ToList())
				{
					if (!keep.Contains(sheet))
						sheet.Delete();
				}
				if (XL.Worksheets.Count == 0)
					XL.Worksheets.Add("Sheet1");
			}

			if (options.LightCellsDataHandler != null)
				Feed(options.LightCellsDataHandler, sheets);
		}

		private static byte[] ReadAll(Stream stream)
		{
			using var memory = new MemoryStream();
			stream.CopyTo(memory);
			return memory.ToArray();
		}

		private static readonly byte[] CompoundFileSignature = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };

		private static LoadFormat Detect(byte[] data, string extension)
		{
			if (data.Length >= 4 && data[0] == (byte)'P' && data[1] == (byte)'K')
			{
				// A zip package: .xlsx, or an OpenDocument spreadsheet (its "mimetype" entry comes first).
				string head = Encoding.ASCII.GetString(data, 0, Math.Min(data.Length, 200));
				return head.Contains("application/vnd.oasis.opendocument") ? LoadFormat.Ods : LoadFormat.Xlsx;
			}
			if (data.Length >= 8 && data.Take(8).SequenceEqual(CompoundFileSignature))
			{
				// A compound file: an encrypted (password protected) .xlsx holds an "EncryptionInfo" stream.
				byte[] marker = Encoding.Unicode.GetBytes("EncryptionInfo");
				if (IndexOf(data, marker) >= 0)
					throw new CellsException("Please provide password for the Workbook file.");
				return LoadFormat.Excel97To2003;
			}
			switch (extension?.ToLowerInvariant())
			{
				case ".ods":
					return LoadFormat.Ods;
				case ".xls":
					return LoadFormat.Excel97To2003;
				case ".tsv":
				case ".tab":
					return LoadFormat.TabDelimited;
				default:
					return LoadFormat.Csv;
			}
		}

		private static int IndexOf(byte[] data, byte[] pattern)
		{
			for (int i = 0; i + pattern.Length <= data.Length; i++)
			{
				int j = 0;
				while (j < pattern.Length && data[i + j] == pattern[j])
					j++;
				if (j == pattern.Length)
					return i;
			}
			return -1;
		}

		private static XLWorkbook ReadDelimited(byte[] data, char separator, Encoding encoding)
		{
			string text;
			using (var reader = new StreamReader(new MemoryStream(data, false), encoding ?? new UTF8Encoding(false), encoding == null))
			{
				text = reader.ReadToEnd();
			}
			var book = new XLWorkbook();
			var sheet = book.Worksheets.Add("Sheet1");
			int row = 1;
			foreach (var record in DelimitedText.Parse(text, separator))
			{
				for (int column = 0; column < record.Count; column++)
				{
					string field = record[column];
					if (field.Length == 0)
						continue;
					var cell = sheet.Cell(row, column + 1);
					if (IsNumber(field, out double number))
						cell.SetValue(number);
					else
						cell.SetValue(field);
				}
				row++;
			}
			return book;
		}

		/// <summary>A field is a number when it parses as one and has no leading zero that a number would lose ("007").</summary>
		private static bool IsNumber(string field, out double number)
		{
			number = 0;
			string trimmed = field.Trim();
			if (trimmed.Length > 1 && trimmed[0] == '0' && char.IsDigit(trimmed[1]))
				return false;
			return double.TryParse(trimmed, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		}

		private void Feed(LightCellsDataHandler handler, int[] sheetOrder)
		{
			foreach (var xlSheet in XL.Worksheets.OrderBy(s => s.Position).ToList())
			{
				var sheet = Wrap(xlSheet);
				if (!handler.StartSheet(sheet))
					continue;
				foreach (var xlRow in xlSheet.RowsUsed(XLCellsUsedOptions.AllContents))
				{
					int rowIndex = xlRow.RowNumber() - 1;
					if (!handler.StartRow(rowIndex))
						continue;
					handler.ProcessRow(new Row(rowIndex, xlRow));
					foreach (var xlCell in xlRow.CellsUsed(XLCellsUsedOptions.AllContents))
					{
						int columnIndex = xlCell.Address.ColumnNumber - 1;
						if (!handler.StartCell(columnIndex))
							continue;
						handler.ProcessCell(new Cell(xlCell));
					}
				}
			}
		}

		#endregion

		#region Saving

		/// <summary>Saves in the format that the file's extension names.</summary>
		public void Save(string fileName)
		{
			switch (Path.GetExtension(fileName)?.ToLowerInvariant())
			{
				case ".csv":
					Save(fileName, SaveFormat.Csv);
					break;
				case ".html":
				case ".htm":
					Save(fileName, SaveFormat.Html);
					break;
				case ".pdf":
					Save(fileName, SaveFormat.Pdf);
					break;
				case ".xls":
					Save(fileName, SaveFormat.Excel97To2003);
					break;
				case ".ods":
					Save(fileName, SaveFormat.Ods);
					break;
				default:
					Save(fileName, SaveFormat.Xlsx);
					break;
			}
		}

		/// <summary>Saves in the format.</summary>
		public void Save(string fileName, SaveFormat saveFormat)
		{
			using var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
			Save(stream, saveFormat);
		}

		/// <summary>Saves with the options.</summary>
		public void Save(string fileName, SaveOptions saveOptions)
		{
			using var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
			Save(stream, saveOptions);
		}

		/// <summary>Saves in the format to a stream.</summary>
		public void Save(Stream stream, SaveFormat saveFormat)
		{
			switch (saveFormat)
			{
				case SaveFormat.Csv:
					Save(stream, new TxtSaveOptions());
					break;
				case SaveFormat.TabDelimited:
					Save(stream, new TxtSaveOptions(SaveFormat.TabDelimited));
					break;
				case SaveFormat.Html:
					Save(stream, new HtmlSaveOptions());
					break;
				case SaveFormat.Excel97To2003:
					Save(stream, new XlsSaveOptions());
					break;
				case SaveFormat.Pdf:
					WritePdf(stream);
					break;
				case SaveFormat.Ods:
					throw new CellsException("The spreadsheet stand-in can't write the OpenDocument .ods format: no served package writes it.");
				default:
					Save(stream, new OoxmlSaveOptions());
					break;
			}
		}

		/// <summary>Saves with the options to a stream.</summary>
		public void Save(Stream stream, SaveOptions saveOptions)
		{
			switch (saveOptions)
			{
				case OoxmlSaveOptions ooxml:
					if (ooxml.LightCellsDataProvider != null)
						Pull(ooxml.LightCellsDataProvider);
					XL.SaveAs(stream);
					break;
				case TxtSaveOptions txt:
					WriteDelimited(stream, txt);
					break;
				case HtmlSaveOptions html:
					WriteHtml(stream, html);
					break;
				case XlsSaveOptions:
					Xls.Write(XL, stream);
					break;
				default:
					throw new CellsException("The spreadsheet stand-in can't write " + saveOptions?.SaveFormat + ".");
			}
		}

		private void Pull(LightCellsDataProvider provider)
		{
			for (int sheetIndex = 0; sheetIndex < Worksheets.Count; sheetIndex++)
			{
				if (!provider.StartSheet(sheetIndex))
					continue;
				var sheet = Worksheets[sheetIndex];
				for (int row = provider.NextRow(); row >= 0; row = provider.NextRow())
				{
					provider.StartRow(new Row(row, sheet.XL.Row(row + 1)));
					for (int column = provider.NextCell(); column >= 0; column = provider.NextCell())
						provider.StartCell(sheet.Cells[row, column]);
				}
			}
		}

		/// <summary>The used cells of a sheet as rows of display texts.</summary>
		internal static List<List<string>> Grid(IXLWorksheet sheet)
		{
			var grid = new List<List<string>>();
			var last = sheet.LastCellUsed();
			if (last == null)
				return grid;
			int rows = last.Address.RowNumber;
			int columns = sheet.LastColumnUsed()?.ColumnNumber() ?? 0;
			for (int r = 1; r <= rows; r++)
			{
				var line = new List<string>();
				for (int c = 1; c <= columns; c++)
					line.Add(sheet.Cell(r, c).GetFormattedString());
				grid.Add(line);
			}
			return grid;
		}

		private void WriteDelimited(Stream stream, TxtSaveOptions options)
		{
			var sheet = XL.Worksheet(Worksheets.ActiveSheetIndex + 1);
			using var writer = new StreamWriter(stream, options.Encoding ?? new UTF8Encoding(true), 4096, true);
			foreach (var line in Grid(sheet))
				writer.Write(DelimitedText.Format(line, options.Separator) + "\r\n");
		}

		private void WriteHtml(Stream stream, HtmlSaveOptions options)
		{
			var html = new StringBuilder();
			html.Append("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"/><title></title></head><body>\n");
			foreach (var sheet in XL.Worksheets.OrderBy(s => s.Position))
			{
				html.Append("<table border=\"1\" style=\"border-collapse:collapse\">\n");
				var last = sheet.LastCellUsed();
				int rows = last?.Address.RowNumber ?? 0;
				int columns = sheet.LastColumnUsed()?.ColumnNumber() ?? 0;
				for (int r = 1; r <= rows; r++)
				{
					html.Append("<tr>");
					for (int c = 1; c <= columns; c++)
					{
						var cell = sheet.Cell(r, c);
						if (cell.IsMerged() && !cell.MergedRange().FirstCell().Address.Equals(cell.Address))
							continue;
						html.Append("<td");
						if (cell.IsMerged())
						{
							var range = cell.MergedRange();
							if (range.ColumnCount() > 1)
								html.Append(" colspan=\"").Append(range.ColumnCount()).Append('"');
							if (range.RowCount() > 1)
								html.Append(" rowspan=\"").Append(range.RowCount()).Append('"');
						}
						var style = cell.Style;
						var css = new StringBuilder();
						if (style.Font.Bold)
							css.Append("font-weight:bold;");
						if (style.Font.Italic)
							css.Append("font-style:italic;");
						if (css.Length > 0)
							html.Append(" style=\"").Append(css).Append('"');
						html.Append('>');
						string text = cell.GetFormattedString();
						html.Append(options.ParseHtmlTagInCell ? text : WebUtility.HtmlEncode(text));
						html.Append("</td>");
					}
					html.Append("</tr>\n");
				}
				html.Append("</table>\n");
			}
			html.Append("</body></html>\n");
			var bytes = new UTF8Encoding(false).GetBytes(html.ToString());
			stream.Write(bytes, 0, bytes.Length);
		}

		private void WritePdf(Stream stream)
		{
			var pdf = new Aspose.Internal.PdfTextWriter();
			bool first = true;
			foreach (var sheet in XL.Worksheets.OrderBy(s => s.Position))
			{
				if (!first)
					pdf.NewPage();
				first = false;
				pdf.Paragraph(sheet.Name, 12, bold: true);
				pdf.Table(Grid(sheet), 9);
			}
			pdf.Save(stream);
		}

		#endregion

		/// <summary>Releases the workbook.</summary>
		public void Dispose()
		{
			XL?.Dispose();
		}
	}

	/// <summary>Reads and writes delimited text (RFC 4180 quoting).</summary>
	internal static class DelimitedText
	{
		internal static IEnumerable<List<string>> Parse(string text, char separator)
		{
			var record = new List<string>();
			var field = new StringBuilder();
			bool quoted = false;
			bool any = false;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				any = true;
				if (quoted)
				{
					if (c == '"')
					{
						if (i + 1 < text.Length && text[i + 1] == '"')
						{
							field.Append('"');
							i++;
						}
						else
						{
							quoted = false;
						}
					}
					else
					{
						field.Append(c);
					}
				}
				else if (c == '"' && field.Length == 0)
				{
					quoted = true;
				}
				else if (c == separator)
				{
					record.Add(field.ToString());
					field.Clear();
				}
				else if (c == '\r' || c == '\n')
				{
					if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
						i++;
					record.Add(field.ToString());
					field.Clear();
					yield return record;
					record = new List<string>();
					any = false;
				}
				else
				{
					field.Append(c);
				}
			}
			if (any)
			{
				record.Add(field.ToString());
				yield return record;
			}
		}

		internal static string Format(IEnumerable<string> fields, char separator)
		{
			return string.Join(separator.ToString(), fields.Select(f =>
				f.IndexOfAny(new[] { separator, '"', '\r', '\n' }) >= 0 ? "\"" + f.Replace("\"", "\"\"") + "\"" : f));
		}
	}
}
