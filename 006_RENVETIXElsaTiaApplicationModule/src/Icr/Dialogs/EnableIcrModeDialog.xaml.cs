/*
 * Confirms turning on ICR mode for a project. The button command sets the IcrProject flag on
 * Session.Project inside a work unit with a localized title, then closes the dialog with a true
 * result. The dialog also supplies a help topic id through IItemWithHelp. Session must be assigned
 * before the command runs.
 */
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Dialogs
{
    /// <summary>
    /// Interaction logic for EnableIcrModeDialog.xaml
    /// </summary>
    public partial class EnableIcrModeDialog : AtlasDialog, IItemWithHelp
    {
        public EnableIcrModeDialog()
        {
            DataContext = this;

            InitializeComponent();
            ButtonCommand = new GenericCommand(EnableIcr_Execute);

        }

        public ProjectUiSession Session
        {
            get;
            set;
        }

        private void EnableIcr_Execute()
        {
            Project proj = Session.Project;
            Session.MainWindow.UiService.ExecuteWork(false, I18N.UiStrings.EnableIcrModeDialog__EnableIcr_Execute__Execute_undoTitle.UiString(), wu =>
            {
                // The bitwise OR sets only the IcrProject bit, so running it on a project already
                // in ICR mode changes nothing.
                proj.ProjectFlags |= Project.ProjectFlagsEnum.IcrProject;
                return WorkUnit.WorkOutcome.Complete;
            });
            DialogResult = true;
        }

        /// <summary>
        /// This is an explicit interface implementation, so the help id is reachable only through
        /// IItemWithHelp.
        /// </summary>
        string IItemWithHelp.GetHelpTopic() => HelpIdHelper.EnableIntercoderAgreementId;
    }
}
