using System.IO;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using UiStrings = RENVETIX.ElsaTia.ApplicationModules.I18N.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Internal
{
    /// <summary>
    /// Helpers of the Excel exports: valid work sheet names, opening the exported file, and
    /// reporting a failed export to the user.
    /// </summary>
    internal class ExcelHelper
    {
        /// <summary>
        /// Makes a name that Excel accepts for a work sheet (see the string extension of the same
        /// name that this hands on to).
        /// </summary>
        public static string ValidWorkSheetName(string name)
        {
            return name.ValidWorkSheetName();
        }

        /// <summary>
        /// Opens the exported file with the program that the system associates with it.
        /// Returns false when the program could not be started.
        /// </summary>
        public static bool OpenExcel(string file, ProjectSession session)
        {
            return StartExternalApplication.OpenFileOrUrl(file, false);
        }

        /// <summary>
        /// Shows the error recorded in an export result: the converter's error code (with its
        /// description when there is one), or the exception raised while writing the file.
        /// </summary>
        public static void ReportExportError(RENVETIXExcelWriterResult result, IBasicUiService uiService)
        {
            string title = UiStrings.ExcelHelper__ReportError__title;
            string message;
            if (result.Result == ResultType.AsposeException)
            {
                message = string.IsNullOrEmpty(result.AsposeErrorDescription)
                    ? string.Format(UiStrings.ExcelHelper__ReportError__pattern2, result.AsposeException)
                    : string.Format(UiStrings.ExcelHelper__ReportError__pattern, result.AsposeException, result.AsposeErrorDescription);
            }
            else if (result.RaisedException is IOException)
            {
                message = string.Format(RENVETIX.ElsaTia.I18N.UiStrings.ExcelHelper__Cannot_export_to_file_〳0〵_〳Period〵, result.ExcelExportFile);
            }
            else
            {
                message = string.Format(UiStrings.ExcelHelper__ReportError__message, result.RaisedException?.Message);
            }

            uiService.Error(message.UiString(), title.UiString());
        }
    }
}
