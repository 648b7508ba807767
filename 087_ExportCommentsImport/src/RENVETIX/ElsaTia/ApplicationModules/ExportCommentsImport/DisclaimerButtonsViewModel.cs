/*
 * Button view model for the disclaimer dialog. It wires accept, cancel, hide and show commands
 * that all share one can-execute check. The hide and show commands write the per-user setting that
 * Disclaimer.ShouldHide reads later, so the choice decides whether the disclaimer appears the next
 * time an import starts.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using System.ComponentModel;
using RENVETIX.ElsaTia.Model.Core;
using System.Diagnostics.CodeAnalysis;

namespace RENVETIX.ElsaTia.ApplicationModules.ExportCommentsImport
{
    /// <summary>
    /// A view model for the <see cref="Disclaimer"/> <see cref="DialogContentUserControl"/> AtlasDialog
    /// </summary>
    [ExcludeFromCodeCoverage] //Untestable GUI component
    public class DisclaimerButtonsViewModel : ButtonsViewModelBase, INotifyPropertyChanged
    {
        private readonly ProjectUiSession Session;

        public DisclaimerButtonsViewModel(ProjectUiSession session) : base()
        {
            Session = session;
            AcceptButtonCommand = new GenericCommand(ClickOnButton_CanExecute, AcceptButton_Execute);
            CancelButtonCommand = new GenericCommand(ClickOnButton_CanExecute, CancelButton_Execute);
            HideDialogCommand = new GenericCommand(ClickOnButton_CanExecute, HideDialog_Execute);
            ShowDialogCommand = new GenericCommand(ClickOnButton_CanExecute, ShowDialog_Execute);
        }

        public GenericCommand HideDialogCommand { get; set; }

        private void HideDialog_Execute()
        {
            WriteHideDialogState(true);
        }

        public GenericCommand ShowDialogCommand { get; set; }

        private void ShowDialog_Execute()
        {
            WriteHideDialogState(false);
        }


        /// <summary>
        /// Stores the choice in the session at the moment the hide or show command runs, before the
        /// dialog is closed.
        /// </summary>
        private void WriteHideDialogState(bool hideDialog)
        {
            Session.SetSetting<bool>(Disclaimer.HideDialog, hideDialog);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given name. When there are no subscribers, the
        /// null-conditional call does nothing.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
