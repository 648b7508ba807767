/*
 * UI services a project import view model calls: the UI service, a directory chooser, a
 * transactionless work unit with its caption and its success, cancel and error messages, an import
 * report built from QDPX warnings for a file, and error display.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ProjectImport.ViewModels;

public interface IImportDialogUiAbstraction
{
    IUiService GetUiService();
    string AskForDirectoryName(ChooseDirectoryParameter parameters);
    void ExecuteWorkTransactionless(bool isCancelable, UiString caption, UiString successMessage,
        UiString cancelMessage, UiString errorMessage, System.Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action);

    void OpenImportReport(IEnumerable<QDPXImportWarning> warnings, string filename);

    void Error(UiString text, UiString caption);
}
