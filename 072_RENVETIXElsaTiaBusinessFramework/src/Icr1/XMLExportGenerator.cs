/*
 * Builds an intercoder-agreement report as a spreadsheet. Rows are written through WorkBook,
 * WorkSheet, Row and Cell objects into an XML file, which AsposeExcelExporter then converts into
 * the requested Excel file before the XML file is deleted. CreateXML is the only public entry
 * point and calls the private writers in a fixed order: title, legend, coders, an optional
 * documents list, one section per chosen document, then an Info sheet. The Parameters flags decide
 * which sections and columns appear. WorkBook and CurrentWorkSheet are shared state, and WriteInfo
 * switches CurrentWorkSheet to a new sheet, so all report rows must be written before it runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.ExcelExport;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.AsposeExtensions;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1
{
    /// <summary>
    /// A new WorkBook is created on each CreateXML call, so an instance can be run again.
    /// </summary>
    public class XMLExportGenerator
    {
        private ExportMainModel Model;
        private ExcelExportParameters Parameters;
        private string ExcelFileName;
        private WorkBook WorkBook;
        protected WorkSheet CurrentWorkSheet;
        /// <summary>
        /// Set only when the exporter's Export returns; if construction or Export throws, the
        /// earlier value, possibly null, stays.
        /// </summary>
        public RENVETIXExcelWriterResult Result { get; private set; }

        /// <summary>
        /// Widths of the six report columns in WriteHeader order: code, coder, applied, units,
        /// total units and total coverage. Rows keep six cells, or spans adding up to six, so the
        /// columns line up.
        /// </summary>
        private int[] WidthArray = new int[] { 35, 22, 11, 11, 12, 16 };
        /// <summary>
        /// Colours in #RRGGBB form, parsed with the WPF ColorConverter each time they are used.
        /// DocumentColor fills document title rows, DetailColor1 and DetailColor2 alternate between
        /// odd and even code rows, LegendColor fills legend labels, and CodeColor fills table
        /// headers.
        /// </summary>
        private string DocumentColor = StringExtensions.NlsNeutral("#EBEBF7");
        private string DetailColor1 = StringExtensions.NlsNeutral("#9DC3E6");
        private string DetailColor2 = StringExtensions.NlsNeutral("#DEEBF7");
        private string LegendColor = StringExtensions.NlsNeutral("#D9D9D9");
        private string CodeColor = StringExtensions.NlsNeutral("#2E75B6");

        /// <summary>
        /// Arguments are only stored and not checked; a null model or parameters fails only when
        /// CreateXML first dereferences it.
        /// </summary>
        public XMLExportGenerator(ExportMainModel model, ExcelExportParameters parameters, string exportFileName)
        {
            Model = model;
            Parameters = parameters;
            ExcelFileName = exportFileName;
        }

        /// <summary>
        /// Returns the result of ConvertToExcel, which is true only when the exporter reports no
        /// error and the target file exists afterwards.
        /// </summary>
        public bool CreateXML()
        {
            WorkBook = new WorkBook();
            CurrentWorkSheet = WorkBook.NewSheet(StringExtensions.NlsNeutral("Report"));
            CurrentWorkSheet.AddEmptyRow();

            WriteTitle();
            WriteLegend();
            WriteObservers();

            // With document details hidden, the document names are listed here and the query below
            // keeps only totals documents. Example: documents A, B and a totals entry give a list
            // of A and B plus a single Totals section. With details shown, no list is written and
            // A, B and Totals each get a section.
            if (Parameters.ShowDocumentDetails == false)
            {
                WriteDocumentsList();
            }

            IEnumerable<ExportDocumentModel> docModelTotalsEnum = from doc in Model.Documents
                                                                  where Parameters.ShowDocumentDetails || doc.IsTotals
                                                                  select doc;

            foreach (ExportDocumentModel documentModelTotalsEnum in docModelTotalsEnum)
            {
                CurrentWorkSheet.AddEmptyRow();
                WriteDocument(documentModelTotalsEnum);
            }

            // The report sheet is written before WriteInfo replaces CurrentWorkSheet. The workbook
            // is written last so both sheets are included, and WorkBook.XMLFile then becomes the
            // conversion source.
            CurrentWorkSheet.WriteData();
            WriteInfo();
            WorkBook.WriteData();

            return ConvertToExcel(WorkBook.XMLFile);
        }

        /// <summary>
        /// Writes two frozen rows. The project title spans all six columns; the coefficient label
        /// takes the first column and Model.TitleMethod spans the other five.
        /// </summary>
        private void WriteTitle()
        {
            Row headerRow = CurrentWorkSheet.NewFrozenRow();
            string str = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Intercoder_Agreement_for_Project_Colon_ + Model.Name;
            headerRow.AddBoldSpannedCell(str, 6);
            headerRow.WriteData();

            Row coefficientRow = CurrentWorkSheet.NewFrozenRow();
            coefficientRow.AddBoldCell(UiStrings.Global__Agreement_Coefficient〳Colon〵, WidthArray[0]);
            coefficientRow.AddSpannedCell(Model.TitleMethod, 5);
            coefficientRow.WriteData();
        }

        /// <summary>
        /// Adds a bold header padded to six cells, then four rows explaining the asterisked column
        /// names that WriteHeader uses, then a blank separator row.
        /// </summary>
        private void WriteLegend()
        {
            Row legendHeaderRow = CurrentWorkSheet.NewRow();
            legendHeaderRow.AddBoldCell(UiStrings.XMLExportGenerator__Legend, WidthArray[0]);
            for (int j = 0; j < 5; j++)
            {
                legendHeaderRow.AddEmptyCell();
            }
            legendHeaderRow.WriteData();

            WriteLegendRow(UiStrings.Global__Applied〳Asterisk〵.UiString(),
                           UiStrings.XMLExportGenerator__Number_of_times_the_code_has_been_applied.UiString());
            WriteLegendRow(UiStrings.Global__Units〳Asterisk〵.UiString(),
                           UiStrings.XMLExportGenerator__Number_of_units〳Asterisk〵_the_code_has_been_applied.UiString());
            WriteLegendRow(UiStrings.Global__Total_Units〳Asterisk〵.UiString(),
                           UiStrings.XMLExportGenerator__Total_number_of_units〳Asterisk〵_across_all_selected_documents.UiString());
            WriteLegendRow(UiStrings.Global__Total_Coverage〳Asterisk〵.UiString(),
                           UiStrings.XMLExportGenerator__〳Percent〵_Coverage_within_the_selected_documents.UiString());

            CurrentWorkSheet.AddEmptyRow();
        }

        /// <summary>
        /// The label cell gets the grey legend colour in the first column, and the description
        /// spans the remaining five.
        /// </summary>
        private void WriteLegendRow(string columnName, string description)
        {
            var dark = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(this.LegendColor);

            Row unitRow = CurrentWorkSheet.NewRow();
            unitRow.AddColoredCell(columnName, dark, WidthArray[0], true);
            unitRow.AddSpannedCell(description, 5);
            unitRow.WriteData();
        }

        /// <summary>
        /// Writes the coders heading, then one row per observer with the user name in the second
        /// column; an empty cell before it and four after it keep the row at six cells.
        /// </summary>
        private void WriteObservers()
        {
            Row obsHeaderRow = CurrentWorkSheet.NewRow();
            obsHeaderRow.AddBoldCell(UiStrings.Global__Coders, WidthArray[0]);
            AddEmptyCells(obsHeaderRow, 5);
            obsHeaderRow.WriteData();

            foreach (ExportObserverModel observer in Model.Observers)
            {
                Row obsRow = CurrentWorkSheet.NewRow();
                obsRow.AddEmptyCell();
                obsRow.AddCell(observer.UserName, WidthArray[1]);
                AddEmptyCells(obsRow, 4);
                obsRow.WriteData();
            }
        }

        private void WriteDocumentsList()
        {
            Row docHeaderRow = CurrentWorkSheet.NewRow();
            docHeaderRow.AddBoldCell(UiStrings.Global__Documents, WidthArray[0]);
            AddEmptyCells(docHeaderRow, 5);
            docHeaderRow.WriteData();

            // Totals documents are left out, so only real document names are listed.
            IEnumerable<ExportDocumentModel> docModelEnum = from doc in Model.Documents
                                                            where doc.IsTotals == false
                                                            select doc;

            foreach (ExportDocumentModel doc in docModelEnum)
            {
                Row obsRow = CurrentWorkSheet.NewRow();
                obsRow.AddEmptyCell();
                obsRow.AddCell(doc.Name, WidthArray[1]);
                AddEmptyCells(obsRow, 4);
                obsRow.WriteData();
            }
        }

        /// <summary>
        /// Header for statistics mode: a blank separator row, then six CodeColor headings, each
        /// sized from WidthArray at the same index.
        /// </summary>
        private void WriteHeader()
        {
            CurrentWorkSheet.AddEmptyRow();

            var dark = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(this.CodeColor);

            Row headerRow = CurrentWorkSheet.NewRow();
            headerRow.AddColoredCell(UiStrings.Global__Code, dark, WidthArray[0], false);
            headerRow.AddColoredCell(UiStrings.Global__Coder, dark, WidthArray[1], false);
            headerRow.AddColoredCell(UiStrings.Global__Applied〳Asterisk〵, dark, WidthArray[2], false);
            headerRow.AddColoredCell(UiStrings.Global__Units〳Asterisk〵, dark, WidthArray[3], false);
            headerRow.AddColoredCell(UiStrings.Global__Total_Units〳Asterisk〵, dark, WidthArray[4], false);
            headerRow.AddColoredCell(UiStrings.Global__Total_Coverage〳Asterisk〵, dark, WidthArray[5], false);
            headerRow.WriteData();
        }

        /// <summary>
        /// Header used when only code names are shown: a single Code cell spanning six columns.
        /// Unlike the other headers, no blank row comes before it.
        /// </summary>
        private void WriteCodeHeader()
        {
            var dark = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(this.CodeColor);

            Row headerRow = CurrentWorkSheet.NewRow();
            var textCell = headerRow.NewCell(UiStrings.Global__Code);
            textCell.BackgroundColor = dark;
            textCell.ColumnSpan = 6;
            textCell.WriteData();
            headerRow.WriteData();
        }

        /// <summary>
        /// Header for codings mode: Code and Coder headings followed by four space-filled coloured
        /// cells, so the colour band still covers six columns.
        /// </summary>
        private void WriteCodingsHeader()
        {
            CurrentWorkSheet.AddEmptyRow();

            var dark = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(this.CodeColor);

            Row headerRow = CurrentWorkSheet.NewRow();
            headerRow.AddColoredCell(UiStrings.Global__Code, dark, WidthArray[0], false);
            headerRow.AddColoredCell(UiStrings.Global__Coder, dark, WidthArray[1], false);
            headerRow.AddColoredCell(StringExtensions.NlsNeutral(" "), dark, WidthArray[2], false);
            headerRow.AddColoredCell(StringExtensions.NlsNeutral(" "), dark, WidthArray[3], false);
            headerRow.AddColoredCell(StringExtensions.NlsNeutral(" "), dark, WidthArray[4], false);
            headerRow.AddColoredCell(StringExtensions.NlsNeutral(" "), dark, WidthArray[5], false);
            headerRow.WriteData();
        }

        /// <summary>
        /// Writes one document section: a six-column title row in DocumentColor, each semantic
        /// domain, then a Total label and the document coefficient. WriteCoefficient is passed
        /// true, so the DocumentMethod prefix is used.
        /// </summary>
        private void WriteDocument(ExportDocumentModel documentModel)
        {
            var dark = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(this.DocumentColor);

            Row titleRow = CurrentWorkSheet.NewRow();

            var titleCell = titleRow.NewCell(documentModel.Name);
            titleCell.BackgroundColor = dark;
            titleCell.ColumnSpan = 6;
            titleCell.WriteData();
            titleRow.WriteData();

            bool first = true;

            // Domains are separated by two blank rows, but none are added before the first domain.
            foreach (var domain in documentModel.Domains)
            {
                if (first)
                {
                    first = false;
                }
                else
                {
                    CurrentWorkSheet.AddEmptyRow();
                    CurrentWorkSheet.AddEmptyRow();
                }
                WriteSemanticDomain(domain);
            }

            CurrentWorkSheet.AddEmptyRow();
            titleRow = CurrentWorkSheet.NewRow();
            // Three empty cells, the label in the fourth column and two empty cells make six; the
            // coefficient row below puts the value in the fifth column.
            AddEmptyCells(titleRow, 3);
            titleRow.AddCell(UiStrings.Global__Total.UiString(), WidthArray[3]);
            AddEmptyCells(titleRow, 2);
            titleRow.WriteData();

            Row coefficientRow;
            coefficientRow = CurrentWorkSheet.NewRow();
            AddEmptyCells(coefficientRow, 4);
            WriteCoefficient(coefficientRow, documentModel.Coefficient, WidthArray[4], true);
            coefficientRow.AddEmptyCell();
            coefficientRow.WriteData();
        }

        /// <summary>
        /// Writes a domain heading with its code names, an optional code table chosen by the flags,
        /// and the domain's reliability coefficient with the Model.Method prefix. When ShowCodes is
        /// false, only the heading and the coefficient appear.
        /// </summary>
        private void WriteSemanticDomain(ExportSemanticDomainModel domainModel)
        {
            var titleRow = CurrentWorkSheet.NewRow();
            titleRow.AddBoldCell(UiStrings.Global__Semantic_Domain〳Colon〵, WidthArray[0]);
            titleRow.AddSpannedCell(CodeNames(domainModel), 5);
            titleRow.WriteData();

            if (Parameters.ShowCodes)
            {
                // Precedence: statistics over codings over bare code names. The header written
                // here must match the rows that follow.
                if (Parameters.ShowCodingsStatistics)
                {
                    WriteHeader();
                }
                else if (Parameters.ShowCodings)
                {
                    WriteCodingsHeader();
                }
                else
                {
                    WriteCodeHeader();
                }

                if (Parameters.ShowCodingsStatistics || Parameters.ShowCodings)
                {
                    int index = 1;
                    foreach (ExportCodeModel codeModel in domainModel.Codes)
                    {
                        WriteCode(codeModel, index);
                        index++;
                    }
                }
                else if (Parameters.ShowCodes)
                {
                    // Bare code-name rows alternate colours by index parity: index 1 uses
                    // DetailColor1, 2 uses DetailColor2, 3 uses DetailColor1 again.
                    int index = 1;
                    foreach (ExportCodeModel codeModel in domainModel.Codes)
                    {
                        var detailColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(this.DetailColor1);
                        if ((index & 1) == 0)
                        {
                            detailColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(this.DetailColor2);
                        }

                        titleRow = CurrentWorkSheet.NewRow();
                        var srChTitleRow = titleRow.NewCell(codeModel.Codename);
                        srChTitleRow.BackgroundColor = detailColor;
                        srChTitleRow.ColumnSpan = 6;
                        srChTitleRow.WriteData();
                        titleRow.WriteData();
                        index++;
                    }
                }
            }

            // Two blank rows separate the code table from the coefficient; the label and value use
            // the same column positions as the document totals.
            CurrentWorkSheet.AddEmptyRow();
            CurrentWorkSheet.AddEmptyRow();
            titleRow = CurrentWorkSheet.NewRow();
            AddEmptyCells(titleRow, 3);
            titleRow.AddCell(UiStrings.XMLExportGenerator__Reliability_Coefficient, WidthArray[3]);
            AddEmptyCells(titleRow, 2);
            titleRow.WriteData();

            Row coefficientRow;
            coefficientRow = CurrentWorkSheet.NewRow();
            AddEmptyCells(coefficientRow, 4);
            WriteCoefficient(coefficientRow, domainModel.Coefficient, WidthArray[4], false);
            coefficientRow.AddEmptyCell();
            coefficientRow.WriteData();
        }

        /// <summary>
        /// Writes the rows for one code. index starts at 1 for each domain and picks the colour by
        /// parity, so codes alternate between the two detail colours. When neither
        /// ShowCodingsStatistics nor ShowCodings is set, nothing is written.
        /// </summary>
        private void WriteCode(ExportCodeModel codeModel, int index)
        {
            System.Windows.Media.Color detailColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(this.DetailColor1);
            if ((index & 1) == 0)
            {
                detailColor = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(this.DetailColor2);
            }

            if (Parameters.ShowCodingsStatistics)
            {
                // In statistics mode the code name gets its own coloured row padded with five
                // empty cells, followed by one row per coding.
                Row codeRow = CurrentWorkSheet.NewRow();
                codeRow.AddColoredCell(codeModel.Codename, detailColor, WidthArray[0], false);
                for (int i = 1; i < 6; i++)
                {
                    codeRow.AddColoredCell(StringExtensions.NlsNeutral(""), detailColor, WidthArray[i], false);
                }
                codeRow.WriteData();

                foreach (ExportCodingModel coding in codeModel.Codings)
                {
                    WriteCodings(coding, detailColor);
                }
            }
            else if (Parameters.ShowCodings)
            {
                // In codings mode, one row holds the code name, the comma-joined coder names and
                // four empty coloured cells, six cells in all.
                string names = CoderNames(codeModel);
                Row codeRow = CurrentWorkSheet.NewRow();
                codeRow.AddColoredCell(codeModel.Codename, detailColor, WidthArray[0], false);
                codeRow.AddColoredCell(names, detailColor, WidthArray[1], false);
                for (int i = 1; i < 5; i++)
                {
                    codeRow.AddColoredCell(StringExtensions.NlsNeutral(""), detailColor, WidthArray[i], false);
                }
                codeRow.WriteData();
            }
        }

        /// <summary>
        /// Writes one coding row: a blank first column, the coder name, and the applied, units,
        /// total-units and coverage values when statistics are shown. Coverage is formatted with
        /// CellFormat.Percent2.
        /// </summary>
        private void WriteCodings(ExportCodingModel codingModel, System.Windows.Media.Color detailColor)
        {
            ExportObserverModel observer = codingModel.Observer;

            Row codeRow = CurrentWorkSheet.NewRow();
            codeRow.AddColoredCell(StringExtensions.NlsNeutral(" "), detailColor, WidthArray[0], false);
            codeRow.AddColoredCell(observer.UserName, detailColor, WidthArray[1], false);

            if (Parameters.ShowCodingsStatistics)
            {
                codeRow.AddColoredCell(codingModel.AppliedCodings, detailColor, WidthArray[2], false);
                codeRow.AddColoredCell(codingModel.AppliedUnits, detailColor, WidthArray[3], false);
                codeRow.AddColoredCell(codingModel.TotalUnits, detailColor, WidthArray[4], false);
                codeRow.AddColoredCell(codingModel.Coverage, CellFormat.Percent2, detailColor, WidthArray[5], false);
            }
            codeRow.WriteData();
        }

        /// <summary>
        /// A NaN or infinite coefficient is shown as a "not calculated" text instead of a number.
        /// </summary>
        private void WriteCoefficient(Row row, double coefficient, int width, bool total)
        {
            if (MathExtensions.IsNaN(coefficient) || double.IsInfinity(coefficient))
            {
                row.AddCell(UiStrings.XMLExportGenerator__Not_Calculated.UiString(), width);
                return;
            }

            // Domain rows use Model.Method as the prefix and document totals use
            // Model.DocumentMethod.
            string str = Model.Method + StringExtensions.NlsNeutral(": ");
            if (total)
            {
                str = Model.DocumentMethod + StringExtensions.NlsNeutral(": ");
            }
            // Formatting uses the invariant culture. For 0.8234, percent mode appends "82.3%"
            // (times 100, one decimal) and otherwise "0.823" (three decimals).
            if (Model.CoefficientInPercent)
            {
                str = str + (coefficient * 100.0).ToString(StringExtensions.NlsNeutral("N1"), CultureInfo.InvariantCulture) + StringExtensions.NlsNeutral("%");
            }
            else
            {
                str += coefficient.ToString(StringExtensions.NlsNeutral("N3"), CultureInfo.InvariantCulture);
            }
            row.AddCell(str, width);
        }

        /// <summary>
        /// Adds a second sheet with title, project, user and the export time; the time is local,
        /// from DateTime.Now at the moment this runs.
        /// </summary>
        private void WriteInfo()
        {
            CurrentWorkSheet = WorkBook.NewSheet(StringExtensions.NlsNeutral("Info"));

            Row titleRow = CurrentWorkSheet.NewRow();
            titleRow.AddBoldCell(UiStrings.Global__Title〳Colon〵.UiString(), -1);
            titleRow.AddCell(global::RENVETIX.ElsaTia.I18N.UiStrings.XMLExportGenerator__ATLASti_〳Hyphen〵_Intercoder_Agreement.UiString(), -1);
            titleRow.WriteData();

            Row projectRow = CurrentWorkSheet.NewRow();
            projectRow.AddBoldCell(UiStrings.Global__Project〳Colon〵.UiString(), -1);
            projectRow.AddCell(Parameters.ProjectName, -1);
            projectRow.WriteData();

            Row userRow = CurrentWorkSheet.NewRow();
            userRow.AddBoldCell(UiStrings.Global__User〳Colon〵.UiString(), -1);
            userRow.AddCell(Parameters.UserName, -1);
            userRow.WriteData();

            Row dateRow = CurrentWorkSheet.NewRow();
            DateTime dtNow = DateTime.Now;
            dateRow.AddBoldCell(UiStrings.Global__Date〳Colon〵.UiString(), -1);
            dateRow.AddCell(dtNow, -1);
            dateRow.WriteData();

            CurrentWorkSheet.WriteData();
        }

        /// <summary>
        /// Builds a coloured cell through NewCell, sets its background and bold flag, then
        /// completes it with WriteData.
        /// </summary>
        private void AddColoredCell(Row row, System.Windows.Media.Color color, string content, bool bold)
        {
            Cell cell = row.NewCell(content);
            cell.BackgroundColor = color;
            cell.Bold = bold;
            cell.WriteData();
        }

        /// <summary>
        /// Adds the given number of empty cells; zero or a negative count adds none.
        /// </summary>
        private void AddEmptyCells(Row row, int cells)
        {
            for (int i = 0; i < cells; i++)
            {
                row.AddEmptyCell();
            }
        }

        /// <summary>
        /// Joins code names with single spaces, e.g. codes x and y give "x y"; a domain without
        /// codes gives an empty string.
        /// </summary>
        private string CodeNames(ExportSemanticDomainModel model)
        {
            if (model.Codes.Any())
            {
                bool first = true;
                StringWriter names2 = new StringWriter();

                foreach (ExportCodeModel code in model.Codes)
                {
                    if (first)
                    {
                        first = false;
                    }
                    else
                    {
                        names2.Write(StringExtensions.NlsNeutral(" "));
                    }
                    names2.Write(code.Codename);
                }
                return names2.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Joins the observer name of every coding with ", ", one entry per coding, so the same
        /// name appears again if an observer has several codings of this code. No codings give an
        /// empty string.
        /// </summary>
        private string CoderNames(ExportCodeModel codeModel)
        {
            string result = string.Empty;
            bool first = true;

            using (var stream = new StringWriter())
            {
                foreach (ExportCodingModel coding in codeModel.Codings)
                {
                    if (first)
                    {
                        first = false;
                    }
                    else
                    {
                        stream.Write(StringExtensions.NlsNeutral(", "));
                    }
                    stream.Write(coding.Observer.UserName);
                }
                result = stream.ToString();
            }

            return result;
        }

        /// <summary>
        /// Converts the XML file to the target Excel file. Success requires that no exception is
        /// thrown, that the exporter result has no error, and that the file exists afterwards. The
        /// finally block deletes the XML file whatever the outcome.
        /// </summary>
        private bool ConvertToExcel(string xmlPath)
        {
            bool ret = true;
            try
            {
                AsposeExcelExporter exporter = new AsposeExcelExporter(xmlPath, ExcelFileName, SpreadSheetFormats.SpreadSheetUnknown);
                exporter.Export();

                this.Result = exporter.Result;
                if (this.Result.HasError)
                {
                    ret = false;
                }
                else
                {
                    ret = File.Exists(ExcelFileName);
                }
            }
            catch (Exception)
            {
                ret = false;
            }
            finally
            {
                DeleteTempFile(xmlPath);
            }
            return ret;
        }

        /// <summary>
        /// File.Delete runs on each of four passes; it does not throw once the file is gone, so
        /// later passes do nothing. On an exception, such as a file that is still open, it forces a
        /// garbage collection and waits for finalizers so handles held by unreferenced objects can
        /// be released, then sleeps 0, 5, 50 or 500 ms. A final failure is swallowed and the file
        /// may remain.
        /// </summary>
        private void DeleteTempFile(string filename)
        {
            int[] waits = new int[] { 0, 5, 50, 500 };
            for (int tryNumber = 0; tryNumber < waits.Length; tryNumber++)
            {
                try
                {
                    File.Delete(filename);
                }
                catch (Exception)
                {
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    System.Threading.Thread.Sleep(waits[Math.Min(tryNumber, waits.Length - 1)]);
                }
            }
        }

    }
}
