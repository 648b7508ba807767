/*
 * Base for importers that read spreadsheets through Aspose.Cells light-cells callbacks.
 * PrepareForImport turns CSV and ODS input into a temporary XLSX in the output folder and returns
 * the path to load. The handler methods all return true, so by default every sheet, row and cell
 * is processed, and subclasses override only the ones they need.
 */
using System;
using System.IO;
using System.Text;
using Aspose.Cells;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
	public abstract class RENVETIXLightCellsImporter : RENVETIXConverter, LightCellsDataHandler
	{
		protected Encoding CvsEncoding;
		protected bool EncodingIsSet;

	    protected RENVETIXLightCellsImporter()
	    {
			Init();
		}

		protected RENVETIXLightCellsImporter(IConverterCallback callback) : base(callback)
		{
			Init();
		}

		/// <summary>
		/// CvsEncoding defaults to the system encoding, but it only reaches CSV loading once
		/// EncodingIsSet is true.
		/// </summary>
		protected override void Init()
		{
			base.Init();
			CvsEncoding = Encoding.Default;
			EncodingIsSet = false;
		}

		protected string PrepareForImport(string name, string outDir, char separator)
		{
			// Upper-casing makes the extension check case-insensitive; any extension other than
			// CSV or ODS returns name unchanged.
			string extension = Path.GetExtension(name).ToUpper();
			string inFile = name;
			switch (extension)
			{
				case ".CSV":
					TxtLoadOptions txtLoadOptions = new TxtLoadOptions(LoadFormat.Csv);
					txtLoadOptions.Separator = separator;
					if (EncodingIsSet)
					{
						txtLoadOptions.Encoding = CvsEncoding;
					}

					string csvAsXlsxName = Guid.NewGuid().ToString().ToUpper() + ".xlsx";
					string csvAsXlsxLocation = Path.Combine(outDir, csvAsXlsxName);
					new Workbook(inFile, txtLoadOptions).Save(csvAsXlsxLocation, SaveFormat.Xlsx);
					inFile = csvAsXlsxLocation;
					break;
				case ".ODS":
					LoadOptions options = new LoadOptions();
					string xlsxName = Guid.NewGuid().ToString().ToUpper() + ".xlsx";
					string xlsxLocation = Path.Combine(outDir, xlsxName);
					Workbook nWorkbook = new Workbook(inFile, options);
					// Revisions are accepted before saving, so the XLSX carries the accepted
					// content.
					nWorkbook.AcceptAllRevisions();
					nWorkbook.Save(xlsxLocation, SaveFormat.Xlsx);
					inFile = xlsxLocation;
					break;
			}

			return inFile;
		}

		public virtual bool StartSheet(Worksheet sheet)
		{
			return true;
		}

		public virtual bool StartRow(int rowIndex)
		{
			return true;
		}

		public virtual bool ProcessRow(Row row)
		{
			return true;
		}

		public virtual bool StartCell(int column)
		{
			return true;
		}

		public virtual bool ProcessCell(Cell cell)
		{
			return true;
		}
	}
}
