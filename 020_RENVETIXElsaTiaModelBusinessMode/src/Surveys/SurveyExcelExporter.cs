using System;
using System.Collections.Generic;
using System.IO;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.AsposeExtensions;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.ExcelExport;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Surveys;

/// <summary> Exports a survey into a spreadsheet: the survey is flattened into the XML work-book format and Aspose then
///   renders it into the target workbook/csv. </summary>
public static class SurveyExcelExporter
{
    /// <summary> The longest cell value the export can hold in the target-file format of the given path; longer cell
    ///   values are truncated. </summary>
    public static int MaximumCellLength(string exportFilePath)
    {
        // The limit depends on the target format picked from the path, so it matches what Export
        // will truncate to.
        return RENVETIXExcelWriter.MaximumCellLength(AsposeExcelExporter.FormatForFile(exportFilePath));
    }

    public static RENVETIXExcelWriterResult Export(ProjectSession session, Medium medium, string exportFilePath,
        out UiString failureMessage, IWorkClient client = null)
    {
        Contract.RequiresNotNull(session, nameof(session));
        Contract.RequiresNotNull(medium, nameof(medium));
        Contract.RequiresNotEmpty(exportFilePath, "exportFilePath");

        // Assigned before any early return because an out parameter must be set on every path.
        failureMessage = UiString.Empty;

        if(medium.CurrentContentHandle == null)
            return null;

        SurveyTable table = null;
        session.GetContentReadAccess(medium).WithExistingReadableFileDo(fileInfo =>
        {
            table = SurveyXmlSerializer.ReadSurveyTable(fileInfo.FullName);
        });

        return table != null ? Export(table, exportFilePath, out failureMessage, client) : null;
    }

    /// <summary> Flattens the survey table into a spreadsheet (the XML work-book format) and renders it into the target
    ///   workbook/csv. Long cell values are truncated; writing aborts when the operation gets cancelled. Returns the
    ///   render result, or null when nothing was exported. </summary>
    public static RENVETIXExcelWriterResult Export(SurveyTable table, string exportFilePath, out UiString failureMessage,
        IWorkClient client = null)
    {
        Contract.RequiresNotNull(table, nameof(table));
        Contract.RequiresNotEmpty(exportFilePath, "exportFilePath");

        failureMessage = UiString.Empty;

        client ??= new NullWorkClient();

        // Any unsupported question blocks the whole export; the message names only the first one.
        IReadOnlyList<string> unsupportedQuestionNames = SurveySpreadsheetExport.UnsupportedQuestionNames(table);
        if(unsupportedQuestionNames.Count > 0)
        {
            UiString base_ = UiStrings.Global__The_survey_cannot_be_exported_because_the_question_〳QuotOpen〵〳0〵〳QuotClose〵.UiString();
            // The first placeholder takes the question name; the second argument is extra and only
            // used if the format string asks for it.
            failureMessage = (UiString)string.Format((string)base_, unsupportedQuestionNames[0], "::");
            
            return null;
        }

        var spreadsheet = SurveySpreadsheetExport.Project(table);

        // With no header columns there is no sheet worth writing, so the caller gets null and no
        // file is created.
        if(spreadsheet.HeaderTexts.Count == 0)
            return null; // nothing to show.

        SpreadSheetFormats format = AsposeExcelExporter.FormatForFile(exportFilePath);
        int maximumCellLength = RENVETIXExcelWriter.MaximumCellLength(format);

        string workSheetXmlFile = CreateXmlFile(spreadsheet, maximumCellLength, client);
        if(string.IsNullOrEmpty(workSheetXmlFile))
            return null;

        // A cancel during writing leaves a temporary work-book behind, which has to be removed
        // before returning.
        if(client.IsCanceled)
        {
            File.Delete(workSheetXmlFile);
            return null;
        }

        try
        {
            var exporter = new AsposeExcelExporter(workSheetXmlFile, exportFilePath, format);
            exporter.Export();
            return exporter.Result;
        }
        finally
        {
            // The temporary work-book is deleted whether or not rendering succeeds; the caller
            // only keeps the target file.
            File.Delete(workSheetXmlFile);
        }
    }

    /// <summary> Writes the spreadsheet rows into the XML work-book file the Aspose exporter then reads back. Every cell
    ///   is written as text. </summary>
    internal static string CreateXmlFile(SurveySpreadsheet spreadsheet, int maximumCellLength, IWorkClient client = null)
    {
        client ??= new NullWorkClient();

        var wb = new WorkBook();

        try
        {
            WorkSheet ws = wb.NewSheet((string)UiStrings.MainRibbon__Survey.UiString());

            // The header row is frozen and bold, and is written before progress starts, so
            // progress counts data rows only.
            Row headerRow = ws.NewFrozenRow();
            foreach (string headerText in spreadsheet.HeaderTexts)
                headerRow.AddBoldCell(CellText(headerText, maximumCellLength));
            headerRow.WriteData();

            client.IsProgressVisible = true;
            client.StatusText = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Exporting_the_survey_Ellipsis_.UiString();

            bool aborted = false;
            for (int rowIndex = 0; rowIndex < spreadsheet.Rows.Count && !aborted; rowIndex++)
            {
                // A true return from SetProgress means the user cancelled; the loop stops before
                // writing that row.
                aborted = client.SetProgress(0, spreadsheet.Rows.Count, rowIndex);
                if(aborted)
                    break;

                Row row = ws.NewRow();
                foreach (string value in spreadsheet.Rows[rowIndex])
                {
                    // Empty values get an empty cell so the later values keep their columns under
                    // the right headers.
                    if(string.IsNullOrEmpty(value))
                        row.AddEmptyCell();
                    else
                        row.AddCell(CellText(value, maximumCellLength));
                }
                row.WriteData();
            }

            // Sheet and work-book are still closed after an abort so the file is complete before
            // it is deleted.
            ws.WriteData();
            wb.WriteData();

            if(aborted)
            {
                DeleteIfExists(wb.XMLFile);
                return string.Empty;
            }
        }
        catch (Exception)
        {
            // Any failure while writing is reported as an empty path, the same result as
            // cancelling.
            DeleteIfExists(wb.XMLFile);
            return string.Empty;
        }

        // An empty path tells Export that nothing usable was written.
        return File.Exists(wb.XMLFile) ? wb.XMLFile : string.Empty;
    }

    private static void DeleteIfExists(string filePath)
    {
        try
        {
            if(!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
                File.Delete(filePath);
        }
        catch (IOException) { /* can't delete the temp file. ignore. */ }
        catch (UnauthorizedAccessException) { /* same as with the IO exception. */ }
    }

    /// <summary> Truncates a cell value to the maximum cell length supported with the chosen target-file format. </summary>
    private static string CellText(string text, int maximumCellLength)
    {
        // Null and empty text pass through unchanged; only text longer than the limit is cut.
        if(string.IsNullOrEmpty(text) || text.Length <= maximumCellLength)
            return text;

        return text.Substring(0, maximumCellLength);
    }
}
