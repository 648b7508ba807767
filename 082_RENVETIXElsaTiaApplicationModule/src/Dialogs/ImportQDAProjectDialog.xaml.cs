/*
 * Acts as the UI side of an import view model: the constructor registers the dialog as the view
 * model's UiAbstraction and sets the view model as DataContext, so calls made through that
 * interface arrive here. Directory prompts, background work and error messages are passed straight
 * to the injected IUiService. The Accept button follows the view model, both through its
 * name-validation event and through its HasValidationErrors flag. After an import, the warnings
 * are shown as a list report that can be saved.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.ProjectImport.ViewModels;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;

public partial class ImportQDAProjectDialog : DialogContentUserControl, IImportDialogUiAbstraction
{
    private IUiService UiService;
    public ApplicationUiSession Session { get; }

    public ImportQDAProjectDialog(ImportViewModel vm, IUiService service, ApplicationUiSession appUiSession = null)
    {
        // This is assigned before DataContext and InitializeComponent, so the view model can call
        // back into the dialog as soon as bindings start using it.
        vm.UiAbstraction = this;
        Session = appUiSession;
        UiService = service;
        DataContext = vm;

        // The validation event sets the Accept button directly. EnableDisableButtons reaches the
        // same button through HasValidationErrors instead.
        vm.NameValidated += Import_Validated;

        InitializeComponent();
    }

    private void Import_Validated(bool nameIsValid)
    {
       EnableDisableAcceptButton(nameIsValid);
    }
    public override void EnableDisableButtons()
    {
        // Finish button is only enabled if there are no warnings (Cancel is always active)
        var vm = DataContext as ImportViewModel;
        // If DataContext is anything other than an ImportViewModel, Accept stays disabled rather
        // than failing on a null view model.
        if (vm == null)
        {
            EnableDisableAcceptButton(false);
            return;
        }
        EnableDisableAcceptButton(!vm.HasValidationErrors);
    }

    public string AskForDirectoryName(ChooseDirectoryParameter parameters)
    {
        return UiService.AskForDirectoryName(parameters);
    }

    public void ExecuteWorkTransactionless(bool isCancelable, UiString caption, UiString successMessage, UiString cancelMessage,
        UiString errorMessage, System.Func<RENVETIX.ElsaTia.Model.Core.AsyncWorkUnit, WorkUnit.WorkOutcome> action)
    {
        UiService.ExecuteWorkTransactionless(isCancelable, caption, successMessage, cancelMessage, errorMessage, action);
    }


    public void OpenImportReport(IEnumerable<QDPXImportWarning> warnings, string filename)
    {
        // Each warning is converted to one report entry, and the list is built at once with
        // ToList.
        var listParams = new SimpleListReportService.Parameters(warnings.Select(each => SimpleListReportServiceImplementation.Convert(each)).ToList(), UiService, Session);
        listParams.CanBeSaved = true;
        listParams.Title = UiStrings.ImportQDAProjectDialog__Project_import_finished〳Period〵.UiString();
        listParams.Description = UiStrings.ImportQDAProjectDialog__The_project_was_imported_successfully〳Period〵_Due_to_the_limitations.UiString();
        listParams.SuggestedFilename = filename;

        // Session can be null, because the constructor argument defaults to null.
        SimpleListReportService.Execute(Session, listParams);
    }
    public IUiService GetUiService()
    {
        return UiService;
    }
    public void Error(UiString text, UiString caption)
    {
        UiService.Error(text, caption);
    }
}
