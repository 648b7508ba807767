/*
 * Confirms switching a project out of ICR mode. When the dialog's button command runs, it merges
 * codings through MergeCodingsAction, clears the IcrProject flag in a work unit titled with a
 * localized string, then closes the dialog with a true result. Session must be set before the
 * command runs.
 */
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Dialogs
{
    /// <summary>
    /// Interaction logic for DisableIcrModeDialog.xaml
    /// </summary>
    public partial class DisableIcrModeDialog : AtlasDialog
    {
        public ProjectUiSession Session { get; set; }

        public User CurrentUser { get; }

        public DisableIcrModeDialog(User currentUser)
        {
            // The data context is set before InitializeComponent, so XAML bindings such as
            // CurrentUser resolve against this dialog.
            DataContext = this;
            CurrentUser = currentUser;

            InitializeComponent();
            ButtonCommand = new GenericCommand(DisableIcr_Execute);
        }

        private void DisableIcr_Execute()
        {
            Project proj = Session.Project;
            Session.MainWindow.UiService.ExecuteWork(false, I18N.UiStrings.DisableIcrModeDialog__DisableIcr_Execute__Execute_undoTitle.UiString(), wu =>
            {
                // Codings are merged first, inside the same work unit as the flag change.
                new MergeCodingsAction(Session).Execute(wu);
                // The bitwise AND with the complement clears only the IcrProject bit and keeps
                // every other project flag.
                proj.ProjectFlags &= ~Project.ProjectFlagsEnum.IcrProject;
                return WorkUnit.WorkOutcome.Complete;
            });
            DialogResult = true;
        }
    }
}
