/*
 * Turns an ExportMainModel into an Excel report. CreateXML builds a WorkBook whose "Report" sheet
 * is filled top to bottom: title, legend, observers, an optional document list, then one block per
 * document with its semantic domains, codes and codings. It then adds an "Info" sheet and passes
 * the workbook's XML file to the exporter, which writes the Excel file at the given path. Every
 * Write method appends rows to CurrentWorkSheet, so the order of calls is the row order. The
 * ExcelExportParameters flags choose the sections and columns, and every row fills six columns
 * sized by WidthArray.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using System;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common.ExcelExport;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.BusinessFramework.I18N.I18N;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	using I18N;

	public class XMLExportGenerator
	{
		private ExportMainModel Model;
		private ExcelExportParameters Parameters;
		private string ExcelFileName;
		private WorkBook WorkBook;
		/// <summary>
		/// Every Write method writes here. It points at the Report sheet until WriteInfo swaps in
		/// the Info sheet.
		/// </summary>
		protected WorkSheet CurrentWorkSheet;

		/// <summary>
		/// Widths of the six report columns by position. Each row adds cells that together fill six
		/// columns, for example a bold label in column 0 plus five empty cells.
		/// </summary>
		int[] WidthArray = new int[] { 35, 22, 11, 11, 12, 16 };

		// Colors
		string DocumentColor = "#EBEBF7";
		/// <summary>
		/// Hex colors parsed with ColorConverter at each use: DocumentColor for document name rows,
		/// DetailColor1 and DetailColor2 alternating between code rows, LegendColor for legend
		/// labels, and CodeColor for table headers.
		/// </summary>
		string DetailColor1 = "#9DC3E6";
		string DetailColor2 = "#DEEBF7";
		string LegendColor = "#D9D9D9";
		string CodeColor = "#2E75B6";

		public XMLExportGenerator(ExportMainModel model, ExcelExportParameters parameters, string exportFileName)
		{
			Model = model;
			Parameters = parameters;
			ExcelFileName = exportFileName;
		}

		/// <summary>
		/// Returns true only when the conversion produced the Excel file. The Report sheet is
		/// written before WriteInfo runs, because WriteInfo replaces CurrentWorkSheet with the Info
		/// sheet. WorkBook.WriteData runs after both sheets are written, and its XMLFile is then
		/// converted.
		/// </summary>
		public bool CreateXML()
		{
			WorkBook = new WorkBook();
			CurrentWorkSheet = WorkBook.NewSheet("Report");
			CurrentWorkSheet.AddEmptyRow();

			WriteTitle();
			WriteLegend();
			WriteObservers();

			// Without document details, the report lists the names of the non-total documents and
			// then details only the totals documents. With details, every document gets a full
			// block and no list is written.
			if (!Parameters.ShowDocumentDetails)
				WriteDocumentsList();

			foreach (ExportDocumentModel documentModel in Model.Documents.Where(doc => Parameters.ShowDocumentDetails || doc.IsTotals))
			{
				// A blank row separates each document block from what precedes it.
				CurrentWorkSheet.AddEmptyRow();
				WriteDocument(documentModel);
			}

			CurrentWorkSheet.WriteData();

			WriteInfo();

			WorkBook.WriteData();

			var result = ConvertToExcel(WorkBook.XMLFile);
			return result;
		}

		/// <summary>
		/// Writes two frozen rows. The first shows the project name across all six columns, and the
		/// second shows the method label in column 0 with TitleMethod across the other five.
		/// </summary>
		private void WriteTitle()
		{
			var row = CurrentWorkSheet.NewFrozenRow();
			var titleProjectName = UiStrings.XMLExportGenerator__WriteTitle__project + Model.Name;
			row.AddBoldSpannedCell(titleProjectName, 6);
			row.WriteData();

			row = CurrentWorkSheet.NewFrozenRow();
			row.AddBoldCell(UiStrings.XMLExportGenerator__WriteTitle__method2, WidthArray[0]);
			row.AddSpannedCell(Model.TitleMethod, 5);
			row.WriteData();
		}

		void WriteLegend()
		{
			var row = CurrentWorkSheet.NewRow();
			row.AddBoldCell(UiStrings.XMLExportGenerator__WriteLegend, WidthArray[0]);
			for (int i = 0; i < 5; i++)
				row.AddEmptyCell();
			row.WriteData();

			// Each call writes one legend row, with the label on the gray legend color in column 0
			// and the description across the remaining five columns.
			WriteLegendRow((string)UiStrings.XMLExportGenerator__WriteLegend2.UiString(), (string)UiStrings.XMLExportGenerator__WriteLegend3.UiString());
			WriteLegendRow((string)UiStrings.XMLExportGenerator__WriteLegend4.UiString(), (string)UiStrings.XMLExportGenerator__WriteLegend5.UiString());
			WriteLegendRow((string)UiStrings.XMLExportGenerator__WriteLegend6.UiString(), (string)UiStrings.XMLExportGenerator__WriteLegend7.UiString());
			WriteLegendRow((string)UiStrings.XMLExportGenerator__WriteLegend8.UiString(), (string)UiStrings.XMLExportGenerator__WriteLegend9.UiString());
			CurrentWorkSheet.AddEmptyRow();
		}

		void WriteLegendRow(string columnName, string description)
		{
			var color = (System.Windows.Media.Color)ColorConverter.ConvertFromString(LegendColor);
			var row = CurrentWorkSheet.NewRow();
			row.AddColoredCell(columnName, color, WidthArray[0], true);
			row.AddSpannedCell(description, 5);
			row.WriteData();
		}

		/// <summary>
		/// Writes a heading row, then one row per observer with the name in column 1, indented
		/// under the heading.
		/// </summary>
		void WriteObservers()
		{
			var row = CurrentWorkSheet.NewRow();
			row.AddBoldCell(UiStrings.XMLExportGenerator__WriteObserver, WidthArray[0]);
			AddEmptyCells(row, 5);
			row.WriteData();
			foreach (ExportObserverModel observer in Model.Observers)
			{
				row = CurrentWorkSheet.NewRow();
				row.AddEmptyCell();
				row.AddCell(observer.UserName, WidthArray[1]);
				AddEmptyCells(row, 4);
				row.WriteData();
			}
		}

		/// <summary>
		/// Writes a heading, then one name row per document, listing only documents whose IsTotals
		/// is false.
		/// </summary>
		void WriteDocumentsList()
		{
			var row = CurrentWorkSheet.NewRow();
			row.AddBoldCell(UiStrings.XMLExportGenerator__WriteDocumentsList, WidthArray[0]);
			AddEmptyCells(row, 5);
			row.WriteData();

			foreach (ExportDocumentModel documentModel in Model.Documents.Where(doc => !doc.IsTotals))
			{
				row = CurrentWorkSheet.NewRow();
				row.AddEmptyCell();
				row.AddCell(documentModel.Name, WidthArray[1]);
				AddEmptyCells(row, 4);
				row.WriteData();
			}

		}

		/// <summary>
		/// Full statistics header: a blank row, then six colored column titles.
		/// </summary>
		void WriteHeader()
		{
			CurrentWorkSheet.AddEmptyRow();

			var color = (System.Windows.Media.Color)ColorConverter.ConvertFromString(CodeColor);
			var row = CurrentWorkSheet.NewRow();
			row.AddColoredCell(UiStrings.XMLExportGenerator__WriteHeader3, color, WidthArray[0], false);
			row.AddColoredCell(UiStrings.XMLExportGenerator__WriteHeader5, color, WidthArray[1], false);
			row.AddColoredCell(UiStrings.XMLExportGenerator__WriteHeader9, color, WidthArray[2], false);
			row.AddColoredCell(UiStrings.XMLExportGenerator__WriteHeader6, color, WidthArray[3], false);
			row.AddColoredCell(UiStrings.XMLExportGenerator__WriteHeader7, color, WidthArray[4], false);
			row.AddColoredCell(UiStrings.XMLExportGenerator__WriteHeader8, color, WidthArray[5], false);
			row.WriteData();
		}

		/// <summary>
		/// Codes-only header: one colored cell spanning all six columns, with no blank row before
		/// it, unlike the other two headers.
		/// </summary>
		void WriteCodeHeader()
		{
			var color = (System.Windows.Media.Color)ColorConverter.ConvertFromString(CodeColor);
			var row = CurrentWorkSheet.NewRow();
			var cell = row.NewCell(UiStrings.XMLExportGenerator__WriteHeader3);
			cell.BackgroundColor = color;
			cell.ColumnSpan = 6;
			cell.WriteData();
			row.WriteData();
		}

		/// <summary>
		/// Codings header: a blank row, then titles for the code and coder columns, with the other
		/// four columns as colored blanks.
		/// </summary>
		void WriteCodingsHeader()
		{
			CurrentWorkSheet.AddEmptyRow();

			var color = (System.Windows.Media.Color)ColorConverter.ConvertFromString(CodeColor);
			var row = CurrentWorkSheet.NewRow();
			row.AddColoredCell(UiStrings.XMLExportGenerator__WriteHeader3, color, WidthArray[0], false);
			row.AddColoredCell(UiStrings.XMLExportGenerator__WriteHeader5, color, WidthArray[1], false);
			for (int i = 2; i < 6; i++)
				row.AddColoredCell(" ", color, WidthArray[i], false);
			row.WriteData();
		}

		/// <summary>
		/// Writes the document name across six columns, then each domain, with two blank rows
		/// between domains and none before the first. It ends with a blank row, a Total label in
		/// column 3, and the document coefficient in column 4 on the next row, prefixed by
		/// DocumentMethod.
		/// </summary>
		void WriteDocument(ExportDocumentModel documentModel)
		{
			var color = (System.Windows.Media.Color)ColorConverter.ConvertFromString(DocumentColor);
			var row = CurrentWorkSheet.NewRow();
			var cell = row.NewCell(documentModel.Name);
			cell.BackgroundColor = color;
			cell.ColumnSpan = 6;
			cell.WriteData();
			row.WriteData();

			var first = true;
			foreach (ExportSemanticDomainModel domainModel in documentModel.Domains)
			{
				if (first)
					first = false;
				else
				{
					CurrentWorkSheet.AddEmptyRow();
					CurrentWorkSheet.AddEmptyRow();
				}

				WriteSemanticDomain(domainModel);
			}

			//write document summary
			CurrentWorkSheet.AddEmptyRow();
			row = CurrentWorkSheet.NewRow();
			AddEmptyCells(row, 3);
			row.AddCell((string)"Total".UiString(), WidthArray[3]);
			AddEmptyCells(row, 2);
			row.WriteData();

			row = CurrentWorkSheet.NewRow();
			AddEmptyCells(row, 4);
			WriteCoefficient(row, documentModel.Coefficient, WidthArray[4], true);
			row.AddEmptyCell();
			row.WriteData();
		}

		void WriteSemanticDomain(ExportSemanticDomainModel domainModel)
		{
			var row = CurrentWorkSheet.NewRow();
			row.AddBoldCell(UiStrings.XMLExportGenerator__WriteSemanticDomain, WidthArray[0]);
			// CodeNames joins the domain's code names with single spaces; this row does not use
			// the domain's Name property.
			row.AddSpannedCell(CodeNames(domainModel), 5);
			row.WriteData();

			if (Parameters.ShowCodes)
			{
				// The header is chosen by precedence: statistics, then codings, then codes only.
				// With ShowCodes off, no header or code rows are written, only the summary.
				if (Parameters.ShowCodingsStatistics)
					WriteHeader();
				else if (Parameters.ShowCodings)
					WriteCodingsHeader();
				else
					WriteCodeHeader();

				if (Parameters.ShowCodingsStatistics || Parameters.ShowCodings)
				{
					// The index starts at 1, so the first code gets DetailColor1, the second
					// DetailColor2, and so on alternating.
					int index = 1;
					foreach (ExportCodeModel codeModel in domainModel.Codes)
					{
						WriteCode(codeModel, index);
						index++;
					}
				}
				else if (Parameters.ShowCodes)
				{
					// In codes-only mode, each code is one six-column row colored by the same odd
					// and even rule as WriteCode.
					int index = 1;
					foreach (ExportCodeModel codeModel in domainModel.Codes)
					{
						var detailColor = (System.Windows.Media.Color)ColorConverter.ConvertFromString(DetailColor1);
						if ((index & 1) == 0)
							detailColor = (System.Windows.Media.Color)ColorConverter.ConvertFromString(DetailColor2);

						row = CurrentWorkSheet.NewRow();
						var cell = row.NewCell(codeModel.Codename);
						cell.BackgroundColor = detailColor;
						cell.ColumnSpan = 6;
						cell.WriteData();
						row.WriteData();
						index++;
					}
				}
			}

			//write semantic domain summary
			CurrentWorkSheet.AddEmptyRow();
			// Two blank rows always come before the domain summary, even when no code rows were
			// written.
			CurrentWorkSheet.AddEmptyRow();

			// The summary puts its label in column 3 and, on the next row, the domain coefficient
			// in column 4, prefixed by Model.Method.
			row = CurrentWorkSheet.NewRow();
			AddEmptyCells(row, 3);
			row.AddCell(UiStrings.XMLExportGenerator__WriteSemanticDomain2, WidthArray[3]);
			AddEmptyCells(row, 2);
			row.WriteData();

			row = CurrentWorkSheet.NewRow();
			AddEmptyCells(row, 4);
			WriteCoefficient(row, domainModel.Coefficient, WidthArray[4], false);
			row.AddEmptyCell();
			row.WriteData();
		}

		/// <summary>
		/// In statistics mode, writes a colored code row followed by one row per coding. In codings
		/// mode, writes one row with the code and its coders. With neither flag set, it writes
		/// nothing.
		/// </summary>
		void WriteCode(ExportCodeModel codeModel, int index)
		{
			var detailColor = (System.Windows.Media.Color)ColorConverter.ConvertFromString(DetailColor1);
			if ((index & 1) == 0)
				detailColor = (System.Windows.Media.Color)ColorConverter.ConvertFromString(DetailColor2);

			if (Parameters.ShowCodingsStatistics)
			{
				var row = CurrentWorkSheet.NewRow();
				row.AddColoredCell(codeModel.Codename, detailColor, WidthArray[0], false);
				for (int i = 1; i < 6; i++)
					row.AddColoredCell("", detailColor, WidthArray[i], false);
				row.WriteData();

				foreach (ExportCodingModel codingModel in codeModel.Codings)
					WriteCodings(codingModel, detailColor);
			}
			else if (Parameters.ShowCodings)
			{
				var coderNames = CoderNames(codeModel);
				var row = CurrentWorkSheet.NewRow();
				row.AddColoredCell(codeModel.Codename, detailColor, WidthArray[0], false);
				row.AddColoredCell(coderNames, detailColor, WidthArray[1], false);
				for (int i = 2; i < 6; i++)
					row.AddColoredCell("", detailColor, WidthArray[i], false);
				row.WriteData();
			}
		}

		/// <summary>
		/// Writes a row under its code with a blank column 0 and the observer name. With statistics
		/// on, it adds applied codings, applied units, total units, and coverage in
		/// CellFormat.Decimal3.
		/// </summary>
		void WriteCodings(ExportCodingModel codingModel, System.Windows.Media.Color detailColor)
		{
			var observer = codingModel.Observer;

			var row = CurrentWorkSheet.NewRow();
			row.AddColoredCell(" ", detailColor, WidthArray[0], false);
			row.AddColoredCell(observer.UserName, detailColor, WidthArray[1], false);

			if (Parameters.ShowCodingsStatistics)
			{
				row.AddColoredCell(codingModel.AppliedCodings, detailColor, WidthArray[2], false);
				row.AddColoredCell(codingModel.AppliedUnits, detailColor, WidthArray[3], false);
				row.AddColoredCell(codingModel.TotalUnits, detailColor, WidthArray[4], false);
				row.AddColoredCell(codingModel.Coverage, CellFormat.Decimal3, detailColor, WidthArray[5], false);
			}

			row.WriteData();
		}

		void WriteCoefficient(Row row, double coefficient, int width, bool total)
		{
			// NaN or infinite coefficients print the Not Calculated text instead of a number.
			if (double.IsNaN(coefficient) || double.IsInfinity(coefficient))
			{
				row.AddCell((string)"Not Calculated".UiString(), width);
			}
			else
			{
				// The prefix is Model.Method, or Model.DocumentMethod when total is true.
				// Invariant culture formats the value: with CoefficientInPercent, 0.8534 becomes
				// "85.3%", otherwise "0.853".
				string s = Model.Method + ": ";
				if (total)
					s = Model.DocumentMethod + ": ";
				if (Model.CoefficientInPercent)
					s += (coefficient * 100.0).ToString("N1", CultureInfo.InvariantCulture) + "%";
				else
					s += coefficient.ToString("N3", CultureInfo.InvariantCulture);
				row.AddCell(s, width);
			}
		}

		void WriteInfo()
		{
			// Replaces CurrentWorkSheet, so this must run after the Report sheet has been written.
			// The new Info sheet holds the title, project, user and current local time.
			CurrentWorkSheet = WorkBook.NewSheet("Info");

			var row = CurrentWorkSheet.NewRow();
			row.AddBoldCell((string)"Title:".UiString(), -1);
			row.AddCell((string)"ATLAS.ti - Intercoder Agreement".UiString(), -1);
			row.WriteData();

			row = CurrentWorkSheet.NewRow();
			row.AddBoldCell((string)"Project:".UiString(), -1);
			row.AddCell(Parameters.ProjectName, -1);
			row.WriteData();

			row = CurrentWorkSheet.NewRow();
			row.AddBoldCell((string)"User:".UiString(), -1);
			row.AddCell(Parameters.UserName, -1);
			row.WriteData();

			row = CurrentWorkSheet.NewRow();
			DateTime now = DateTime.Now;
			row.AddBoldCell((string)"Date:".UiString(), -1);
			row.AddCell(now, -1);
			row.WriteData();

			CurrentWorkSheet.WriteData();
		}

		private void AddEmptyCells(Row row, int cells)
		{
			for (int i = 0; i < cells; i++)
				row.AddEmptyCell();
		}

		/// <summary>
		/// Returns an empty string when the domain has no codes.
		/// </summary>
		private string CodeNames(ExportSemanticDomainModel model)
		{
			if (model.Codes.Any())
			{
				var first = true;
				var sw = new StringWriter();
				foreach (ExportCodeModel codeModel in model.Codes)
				{
					if (first)
						first = false;
					else
						sw.Write(" ");
					sw.Write(codeModel.Codename);
				}
				return sw.ToString();
			}
			return string.Empty;
		}

		/// <summary>
		/// Joins the observer name of each coding with ", ". An observer with several codings
		/// appears once per coding, and a code without codings gives an empty string.
		/// </summary>
		private string CoderNames(ExportCodeModel codeModel)
		{
			var concat = string.Empty;
			var first = true;
			using (var sw = new StringWriter())
			{
				foreach (ExportCodingModel codingModel in codeModel.Codings)
				{
					if (first)
						first = false;
					else
						sw.Write(", ");
					sw.Write(codingModel.Observer.UserName);
				}
				concat = sw.ToString();
			}
			return concat;
		}

		/// <summary>
		/// Returns true only if the export did not throw and the Excel file exists afterwards; any
		/// exception gives false. The XML file is deleted in every case, whether the export
		/// succeeds or fails.
		/// </summary>
		bool ConvertToExcel(string xmlPath)
		{
			var result = true;
			try
			{
				var aspose = new AsposeExcelExporter(xmlPath, ExcelFileName);
				aspose.Export();

				result = System.IO.File.Exists(ExcelFileName);
			}
			catch (Exception)
			{
				result = false;
			}
			finally
			{
				DeleteTempFile(xmlPath);
			}

			return result;
		}

		void DeleteTempFile(string filename)
		{
			// Allows up to four delete attempts. After each failure it forces a garbage
			// collection, waits for pending finalizers, and sleeps 0, 5, 50 or 500 ms by attempt
			// number. If the file still cannot be deleted after the last attempt, it is left in
			// place with no error raised.
			int[] sleep = new[] { 0, 5, 50, 500 };

			for (int i = 0; i < 4; i++)
			{
				try
				{
					File.Delete(filename);
					return;
				}
				catch (Exception)
				{
				}

				GC.Collect();
				GC.WaitForPendingFinalizers();
				System.Threading.Thread.Sleep(sleep[Math.Min(i, sleep.Length - 1)]);
			}
		}

	}
}
