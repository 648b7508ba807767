/*
 * Wraps an Excel export outcome, either a writer result or a set of column names. A missing writer
 * result counts as success. ReportAsposeException shows the exception to the user, adding the
 * error description to the message when one is present.
 */
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers;

public class ManagerExportResult
{
    public string[] Columns { get; set; }

    public string ExcelFileName => Result.ExcelExportFile;

    public ResultType ResultType => Result?.Result ?? ResultType.Success;

    public RENVETIXExcelWriterResult Result { get; private set; }

    /// <summary>
    /// The columns constructor leaves Result null, so ExcelFileName and ReportAsposeException need
    /// an instance built with a writer result.
    /// </summary>
    public ManagerExportResult(RENVETIXExcelWriterResult result) 
    {
        Result = result;
    }

    public ManagerExportResult(string[] columns)
    {
        Columns = columns;
    }

    public void ReportAsposeException(IUiService uiService)
    {
        string caption = UiStrings.Global__Excel_Export_Failed.UiString();
        string message = string.Empty;
        // The message with the description is formatted with two arguments, the exception and the
        // description; without a description only the exception is inserted.
        if (!string.IsNullOrEmpty(Result.AsposeErrorDescription))
        {
            message = UiStrings.Global__Creating_the_Excel_file_failed〳Period〵_Please_send_an_error_report.UiString();
            message = string.Format(message, Result.AsposeException, Result.AsposeErrorDescription);
        }
        else
        {
            message = string.Format(UiStrings.Global__Creating_the_Excel_file_failed〳Period〵_Please_send_an_error, Result.AsposeException);
        }
        uiService.Error(message.UiString(), caption.UiString());
    }
}
