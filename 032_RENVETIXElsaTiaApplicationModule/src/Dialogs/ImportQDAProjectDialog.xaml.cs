/*
 * Hosts an import view model in a dialog and acts as that view model's UI abstraction. The
 * constructor registers the dialog with the view model and then binds it as the DataContext. The
 * view model calls back here to ask for a directory, to run background work through UiService, or
 * to close the dialog with a result.
 */
using System;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Developer.ProjectImport.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.ProjectImport.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Dialogs
{
    public partial class ImportQDAProjectDialog : IImportDialogUiAbstraction
    {
        public ImportQDAProjectDialog(ImportViewModel vm, ApplicationUiSession appUiSession = null)
        {
            // The view model gets its UI callbacks before it becomes the DataContext and before
            // XAML initialization creates bindings to it.
            vm.UiAbstraction = this;

            DataContext = vm;

            InitializeComponent();
        }

        public string AskForDirectoryName(ChooseDirectoryParameter parameters)
        {
            return UiService.AskForDirectoryName(parameters);
        }

        public void ExecuteWorkTransactionless(bool isCancelable, UiString caption, UiString successMessage, UiString cancelMessage, UiString errorMessage, Func<AsyncWorkUnit, WorkUnit.WorkOutcome> action)
        {
            UiService.ExecuteWorkTransactionless(isCancelable, caption, successMessage, cancelMessage, errorMessage, action);
        }

        public void CloseDialog(bool result)
        {
            // On a window shown modally, setting DialogResult closes it and makes ShowDialog
            // return this value.
            DialogResult = result;
        }

        private void NewProjectNameBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {

        }
    }
}
