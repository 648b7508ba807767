/*
 * Builds an XML description of an agreement report from an ExportMainModel and turns it into an
 * Excel file. CreateXML opens an XmlWriter on a new temp file, writes one Workbook and Sheet made
 * of row and col elements in a fixed section order, and returns the path; WriteToFile then hands
 * that path to AsposeExcelExporter. Each helper writes through the Writer field that CreateXML
 * sets, so the helpers work only during that call. Agreement values are formatted with
 * CellPatterns, which the constructor chooses from the export method, and each cell's width comes
 * from WidthArray by column index.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr2
{
	public class XMLReportGenerator2
	{
		private ExportMainModel Model;

		private ExportMethod Method;

		/// <summary>
		/// Only CreateXML assigns this writer; every Write helper depends on it being open, so the
		/// helpers must run inside that call.
		/// </summary>
		private XmlWriter Writer;

		/// <summary>
		/// Four format strings, each filled with its value as {0}: index 0 is relevance, 1 is all
		/// domains, 2 is identification and 3 is codings.
		/// </summary>
		private string[] CellPatterns;

		public RENVETIXExcelWriterResult Result
		{ get; private set; }

		//Width of main datatable
		private int[] WidthArray = new int[5] { 32, 22, 30, 18, 18 };
		private string HeaderColor = "#E0E0E0";
		private string DomainColor = "#F0F2F2";

		/// <summary>
		/// The patterns are fixed here from the method. Model is kept as a reference, so changes
		/// made to it before CreateXML still show in the output.
		/// </summary>
		public XMLReportGenerator2(ExportMainModel model, ExportMethod method)
		{
			this.Model = model;
			this.Method = method;

			this.SetCellPattern();
		}

		//Uses a specific pattern depending on which agreement method was used (Holsti, PApA, ...)
		private void SetCellPattern()
		{
			// All four slots are filled before the switch, so no index that WriteSemanticDomain
			// reads is left null for string.Format.
			this.CellPatterns = new string[4];

			//init default patterns (PApa)
			this.CellPatterns[0] = UiStrings.Global__Agreement〳Colon〵_〳0〳Colon〵P1〵.UiString();
			this.CellPatterns[1] = UiStrings.Global__Agreement〳Colon〵_〳0〳Colon〵P1〵.UiString();
			this.CellPatterns[2] = UiStrings.Global__Agreement〳Colon〵_〳0〳Colon〵P1〵.UiString();
			this.CellPatterns[3] = UiStrings.Global__Agreement〳Colon〵_〳0〳Colon〵P1〵.UiString();

			//set patterns by method
			switch (this.Method)
			{
				case ExportMethod.Holsti:

					this.CellPatterns[0] = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Holsti_Colon__0_Colon_P1_.UiString();
					this.CellPatterns[1] = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Holsti_Colon__0_Colon_P1_.UiString();
					this.CellPatterns[2] = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Holsti_Colon__0_Colon_P1_.UiString();
					this.CellPatterns[3] = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Holsti_Colon__0_Colon_P1_.UiString();

					break;
				case ExportMethod.PercentAgreement:

					this.CellPatterns[0] = UiStrings.Global__Agreement〳Colon〵_〳0〳Colon〵P1〵.UiString();
					this.CellPatterns[1] = UiStrings.Global__Agreement〳Colon〵_〳0〳Colon〵P1〵.UiString();
					this.CellPatterns[2] = UiStrings.Global__Agreement〳Colon〵_〳0〳Colon〵P1〵.UiString();
					this.CellPatterns[3] = UiStrings.Global__Agreement〳Colon〵_〳0〳Colon〵P1〵.UiString();

					break;
				case ExportMethod.KrippendorffAlpha:

					// The N4 format prints four decimal places, so 0.75 appears as 0.7500 with the
					// current culture's separator.
					this.CellPatterns[0] = "|cuα: {0:N4}";
					this.CellPatterns[1] = "Suα: {0:N4}";
					this.CellPatterns[2] = "(s)uα: {0:N4}";
					this.CellPatterns[3] = "csuα: {0:N4}";

					break;
				// No assignment here, so FleissK keeps the defaults set above.
				case ExportMethod.FleissK:

					break;
			}
		}

		/// <summary>
		/// Returns the temp file path; if writing throws, the exception is passed on to the caller
		/// and no path is returned.
		/// </summary>
		public string CreateXML(bool showDetails)
		{
			//Create a temp file to write the XML into
			string temp = Path.GetTempPath() + Guid.NewGuid().ToString() + ".xml";

			// Storing the writer in the field lets the helpers reach it, and the using block
			// disposes it even if a section throws. The file name is a fresh GUID in the temp
			// folder, and nothing in this class deletes the file.
			using (this.Writer = XmlWriter.Create(temp))
			{
				this.Writer.WriteStartDocument();
				this.Writer.WriteStartElement("Workbook");
				this.Writer.WriteStartElement("Sheet");

				// The sections appear in the sheet in exactly this call order, with empty rows
				// between them.
				this.WriteTitle();
				this.WriteEmptyRow();
				this.WriteObservers();
				this.WriteEmptyRow();
				this.WriteDocumentsList();
				this.WriteEmptyRow();
				this.WriteSemanticDomains();
				this.WriteEmptyRow();
				this.WriteMainDataTable();

				//Write Documents details datatables
				if (showDetails)
				{
					this.WriteDetailsDatatables();
				}

				this.Writer.WriteEndElement();
				this.Writer.WriteEndElement();
				this.Writer.WriteEndDocument();

				// Close flushes the writer, so the file is complete before its path goes back to
				// the caller.
				this.Writer.Close();

				return temp;
			}
		}

		/// <summary>
		/// Call this after CreateXML with the returned path. Result is set only here, from the
		/// exporter, after Export has run.
		/// </summary>
		public void WriteToFile(string xmpFilePath, string excelFile)
		{
			AsposeExcelExporter exporter = new AsposeExcelExporter(xmpFilePath, excelFile);
			exporter.Export();

			this.Result = exporter.Result;
		}

		//Write document name and agreement method
		private void WriteTitle()
		{
			this.Writer.WriteStartElement("row");

			this.WriteBoldCell(0, string.Empty, global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Intercoder_Agreement_for_Project_Colon_);
			// This value cell also uses index 0, but with span 4, so WriteTag writes span="4" and
			// leaves out the width attribute.
			this.WriteCell(0, string.Empty, this.Model.Name, 4);

			this.Writer.WriteEndElement();
			this.Writer.WriteStartElement("row");

			this.WriteBoldCell(0, string.Empty, UiStrings.Global__Agreement_Coefficient〳Colon〵);
			this.WriteCell(0, string.Empty, this.Model.Method, 4);

			this.Writer.WriteEndElement();
		}

		//Create header and list all coders
		private void WriteObservers()
		{
			this.Writer.WriteStartElement("row");
			this.WriteBoldCell(0, string.Empty, UiStrings.Global__Coders.UiString());
			this.WriteCells(1, 4, string.Empty);
			this.Writer.WriteEndElement();

			// Each row has five cells at indexes 0 to 4: a blank first column, the name in column
			// 1, and blanks for the rest.
			foreach (ExportObserverModel observer in this.Model.Observers)
			{
				this.Writer.WriteStartElement("row");

				this.WriteCell(0, string.Empty, "");
				this.WriteCell(1, string.Empty, observer.UserName);
				this.WriteCells(2, 4, string.Empty);

				this.Writer.WriteEndElement();
			}
		}

		//Create table with all semantic domains and codes
		private void WriteSemanticDomains()
		{
			this.Writer.WriteStartElement("row");
			this.WriteBoldCell(0, string.Empty, UiStrings.Global__Semantic_Domains.UiString());
			this.WriteCells(1, 4, string.Empty);
			this.Writer.WriteEndElement();

			foreach (ExportSemanticDomainModel model in this.Model.Domains)
			{
				this.Writer.WriteStartElement("row");

				this.WriteCell(0, string.Empty, string.Empty);
				this.WriteCell(1, string.Empty, model.Name);
				this.WriteCells(2, 4, string.Empty);

				this.Writer.WriteEndElement();

				// Code rows write blank cells 0 and 1, then the code name with index 1's width of
				// 22, then blanks 3 and 4. The name therefore lands in the third cell, one column
				// to the right of its domain.
				foreach (ExportCodeModel code in model.Codes)
				{
					this.Writer.WriteStartElement("row");

					this.WriteCells(0, 1, string.Empty);
					this.WriteCell(1, string.Empty, code.Codename);
					this.WriteCells(3, 4, string.Empty);

					this.Writer.WriteEndElement();
				}
			}
		}

		//Create table with all document names
		private void WriteDocumentsList()
		{
			this.Writer.WriteStartElement("row");
			this.WriteBoldCell(0, string.Empty, UiStrings.Global__Documents.UiString());
			// The range runs to 5, but WidthArray has only indexes 0 to 4, so this row relies on
			// IncludeColumn dropping index 5.
			this.WriteCells(1, 5, string.Empty);
			this.Writer.WriteEndElement();

			foreach (ExportDocumentModel model in this.Model.Documents.Where(doc => doc.IsTotals == false)) //ignore totals, since we count at least two documents anyway
			{
				this.Writer.WriteStartElement("row");

				this.WriteCell(0, string.Empty, "");
				this.WriteCell(1, string.Empty, model.Name);
				this.WriteCells(2, 5, string.Empty);

				this.Writer.WriteEndElement();
			}
		}

		//Create table between Semantic Domains from the totals and all calculated ICRs
		private void WriteMainDataTable()
		{
			// Only the first document flagged IsTotals is used. If there is none, nothing is
			// written, not even the label or the header.
			ExportDocumentModel totals = this.Model.Documents.FirstOrDefault(m => m.IsTotals);

			if (totals == null)
			{
				return;
			}

			this.Writer.WriteStartElement("row");
			this.WriteCell(0, string.Empty, UiStrings.XMLReportGenerator2__Agreement_Metric.UiString());
			this.WriteCells(1, 4, string.Empty);
			this.Writer.WriteEndElement();

			this.WriteDataTableHeader();

			bool first = true;

			// The first-row values come from the main model's Relevance and AllDomains, not from
			// the totals document's own fields. first is cleared after the first domain, so later
			// rows leave those two cells blank.
			foreach (ExportSemanticDomainModel domain in totals.Domains)
			{
				this.WriteSemanticDomain(domain, first, this.Model.Relevance, this.Model.AllDomains);

				if (first)
				{
					first = false;
				}
			}
		}

		//Create tables for each document
		private void WriteDetailsDatatables()
		{
			// There is no IsTotals filter here, so the totals document also gets a details table,
			// built from its own Relevance and AllSemanticDomains.
			foreach (ExportDocumentModel model in this.Model.Documents)
			{
				this.WriteEmptyRow();

				this.Writer.WriteStartElement("row");
				this.WriteCell(0, string.Empty, model.Name);
				this.WriteCells(1, 4, string.Empty);
				this.Writer.WriteEndElement();

				this.WriteDataTableHeader();

				bool first = true;

				foreach (ExportSemanticDomainModel domain in model.Domains)
				{
					this.WriteSemanticDomain(domain, first, model.Relevance, model.AllSemanticDomains);

					if (first)
					{
						first = false;
					}
				}
			}
		}

		//Write semantic domain and agreement
		private void WriteSemanticDomain(ExportSemanticDomainModel model, bool first, double relevance, double allDomains)
		{
			this.Writer.WriteStartElement("row");

			// On the first row both cells use index 0, so the second cell gets width 32 instead of
			// 22. Other rows write two blanks, so every row keeps five cells.
			if (first)
			{
				this.WriteCell(0, string.Empty, string.Format(this.CellPatterns[0], relevance));
				this.WriteCell(0, string.Empty, string.Format(this.CellPatterns[1], allDomains));
			}
			else
			{
				this.WriteCells(0, 1, string.Empty);
			}

			this.WriteCell(2, string.Empty, model.Name);
			this.WriteCell(3, string.Empty, string.Format(this.CellPatterns[2], model.Identification));
			this.WriteCell(4, string.Empty, string.Format(this.CellPatterns[3], model.Codings));

			this.Writer.WriteEndElement();
		}

		private void WriteEmptyRow(string colorDefinition = null)
		{
			this.Writer.WriteStartElement("row");
			// Asks for indexes 0 to 5; IncludeColumn keeps index 5 out, so the row gets five blank
			// cells, with no colour while colorDefinition is null.
			this.WriteCells(0, 5, colorDefinition);
			this.Writer.WriteEndElement();
		}

		private void WriteCells(int startIndex, int endIndex, string colorDefinition)
		{
			// Both bounds are inclusive: (1, 4) writes four blank cells and (0, 1) writes two.
			for (int i = startIndex; i <= endIndex; i++)
			{
				this.WriteCell(i, colorDefinition, "");
			}
		}

		private void WriteCell(int index, string colorDefinition, string name = "")
		{
			if (this.IncludeColumn(index) == false)
			{
				return;
			}

			// An empty colour is treated like null and the colour argument is left out, because
			// WriteTag writes a backgroundcolor element for any non-null string, even an empty
			// one.
			if (string.IsNullOrEmpty(colorDefinition))
			{
				this.WriteTag("col", name, width: this.WidthArray[index], columnSpan: 0);
			}
			else
			{
				this.WriteTag("col", name, colorDefinition, this.WidthArray[index], columnSpan: 0);
			}
		}

		private void WriteCell(int index, string colorDefinition, string name, int columnSpan)
		{
			if (this.IncludeColumn(index) == false)
			{
				return;
			}

			if (string.IsNullOrEmpty(colorDefinition))
			{
				// A positive span makes WriteTag write span and no width; a span of 0 writes the
				// width instead, and a negative span writes neither.
				this.WriteTag("col", name, width: this.WidthArray[index], columnSpan: columnSpan);
			}
			else
			{
				this.WriteTag("col", name, colorDefinition, this.WidthArray[index], columnSpan: columnSpan);
			}
		}

		private void WriteBoldCell(int index, string colorDefinition, string name)
		{
			if (this.IncludeColumn(index) == false)
			{
				return;
			}

			if (string.IsNullOrEmpty(colorDefinition))
			{
				this.WriteTag("col", name, width: this.WidthArray[index], bold: true, columnSpan: 0);
			}
			else
			{
				this.WriteTag("col", name, colorDefinition, this.WidthArray[index], bold: true, columnSpan: 0);
			}
		}

		private void WriteTag(string name, string value, string colorDefinition = null, int? width = null, string type = null, bool bold = false, bool rightAlign = false, int? columnSpan = 0)
		{
			this.Writer.WriteStartElement(name);

			// Attributes come before any child element because XmlWriter cannot add them once
			// content has started. A null columnSpan fails both checks, so it writes neither width
			// nor span.
			if (width != null && columnSpan == 0)
			{
				this.Writer.WriteAttributeString("width", width.Value.ToString(CultureInfo.InvariantCulture));
			}
			if (type != null)
			{
				this.Writer.WriteAttributeString("type", type);
			}
			if (columnSpan > 0)
			{
				this.Writer.WriteAttributeString("span", columnSpan.Value.ToString(CultureInfo.InvariantCulture));
			}
			// The colour goes into its own backgroundcolor child ahead of the text, as given, for
			// example #E0E0E0.
			if (colorDefinition != null)
			{
				this.Writer.WriteStartElement("backgroundcolor");
				this.Writer.WriteString(colorDefinition);
				this.Writer.WriteEndElement();
			}
			if (rightAlign)
			{
				this.Writer.WriteStartElement("right");
			}
			if (bold)
			{
				this.Writer.WriteStartElement("bold");
			}

			this.Writer.WriteString(value);

			if (bold)
			{
				this.Writer.WriteEndElement();
			}

			// With rightAlign set, this call closes the right element and the call below closes
			// col; without it, this call closes col.
			this.Writer.WriteEndElement();

			if (rightAlign)
			{
				this.Writer.WriteEndElement();
			}
		}

		//Write header for main datatable OR details datatable
		private void WriteDataTableHeader()
		{
			this.Writer.WriteStartElement("row");

			// The five header cells carry HeaderColor and use the same indexes, and so the same
			// widths, as the domain rows from WriteSemanticDomain.
			this.WriteCell(0, this.HeaderColor, UiStrings.Global__Relevance.UiString());
			this.WriteCell(1, this.HeaderColor, UiStrings.Global__All_Semantic_Domains.UiString());
			this.WriteCell(2, this.HeaderColor, UiStrings.Global__Semantic_Domain.UiString());
			this.WriteCell(3, this.HeaderColor, UiStrings.Global__Identification.UiString());
			this.WriteCell(4, this.HeaderColor, UiStrings.Global__Coding.UiString());

			this.Writer.WriteEndElement();
		}

		private bool IncludeColumn(int index)
		{
			// Every cell goes through this check before WidthArray is read. That array has five
			// entries, so any index that passes must lie between 0 and 4.
			return index.IsBetween(0, 4);
		}
	}
}
