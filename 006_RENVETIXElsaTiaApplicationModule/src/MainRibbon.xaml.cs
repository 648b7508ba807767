/*
 * Code-behind for the analysis ribbon. It keeps the project session it was built with and handles
 * the ribbon's buttons. The intercoder agreement button opens an agreement view as a primary item
 * in the main window's active region. The intercoder mode button asks for confirmation, then turns
 * the project's intercoder flag on or off; turning it off also merges codings in the same work
 * unit. Two table commands are always enabled and pass the session to the table services that
 * UiPlugin registers for each project session.
 */
using Fluent;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.Services;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Views;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Folders;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Custom;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using System.Windows;


namespace RENVETIX.ElsaTia.ApplicationModules.Analysis
{
    /// <summary>
    /// Interaction logic for MainRibbon.xaml
    /// </summary>
    public partial class MainRibbon : RENVETIX.ElsaTia.UI.Ribbons.Ribbon
    {
        #region Constructors

        public MainRibbon()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Set only by the session constructor, so a ribbon built with the parameterless
        /// constructor has a null Session.
        /// </summary>
        public ProjectUiSession Session { get; }

        /// <summary>
        /// True only when a session exists, is running, and has both a current library and a
        /// project.
        /// </summary>
        protected bool IsSessionValid()
        {
            return Session != null && Session.State == SessionState.RUNNING && Session.CurrentLibrary != null
                   && Session.Project != null;
        }

        /// <summary>
        /// Chaining to this() loads the XAML components before the session is stored.
        /// </summary>
        public MainRibbon(ProjectUiSession session)
            : this()
        {
            Session = session;

        }


        private void InterCoderAgreement_Click(object sender, RoutedEventArgs e)
        {
            // Clicks do nothing unless a running session is present, so nothing is tracked or
            // opened.
            if (Session == null || Session.State != SessionState.RUNNING) { return; }

            ITelemetry.TrackEvent("Feature.Analysis.InterCoderAgreement", null, null);

            // Both branches build the same primary item and differ only in which MainView type
            // they host.
            if (UseIcr2)
            {
                var view = new Icr2.Views.MainView(Session);
                var pi = new AddPrimaryItemParameters(UiStrings.Global__Intercoder_Agreement.UiString(), view, false);
                // The window open option comes from the view itself rather than from the caller.
                pi.OpenOption = view.GetWindowOpenOption();
                // The callback receives the created item, so the icon is set on that item as it is
                // added.
                Session.MainWindow.PrimaryContent.ActiveRegion.AddItem(pi, (p) => { p.IconPath = "UI/Commands/Analysis/ICR".NlsNeutral(); });
            }
            else
            {
                var view = new Icr.Views.MainView(Session);
                var pi = new AddPrimaryItemParameters(UiStrings.Global__Intercoder_Agreement.UiString(), view, false);
                pi.OpenOption = view.GetWindowOpenOption();
                Session.MainWindow.PrimaryContent.ActiveRegion.AddItem(pi, (p) => { p.IconPath = "UI/Commands/Analysis/ICR".NlsNeutral(); });
            }
        }

        private void IntercoderMode_Click(object sender, RoutedEventArgs e)
        {
            // The flag bit is tested with a mask, so a zero result means intercoder mode is
            // currently off and this branch enables it.
            if ((Session.Project.ProjectFlags & Project.ProjectFlagsEnum.is_intercoderMode) == 0)
            {
                // at this moment we don't have intercoder mode, we need to activate it

                var buttons = new ButtonsViewModel(new ButtonsConfiguration() { IsModal = true, ButtonsType = MessageButtons.OKCancel, OKButtonContent = UiStrings.MainRibbon__Enable.UiString(), CancelButtonContent = UiStrings.Global__Cancel.UiString() });
                var dlg = AtlasDialog.ModalDialog(new EnableICRViewModel(), UiStrings.Global__Intercoder_Mode.UiString(), buttons);

                // Only a true dialog result continues; a cancelled or closed dialog leaves the
                // project flags untouched.
                if (Session.MainWindow.UiService.ShowDialog(dlg) == true)
                {
                    var proj = Session.Project;
                    // set flag for intercoder mode
                    Session.MainWindow.UiService.ExecuteWork(false, UiStrings.Global__Enable_Intercoder_Mode.UiString(),
                        wu =>
                        {
                            // OR sets only the intercoder bit and leaves every other project flag
                            // as it was.
                            proj.ProjectFlags = proj.ProjectFlags | Model.CoreModel.Project.ProjectFlagsEnum.is_intercoderMode;

                        return WorkUnit.WorkOutcome.Success;

                        });
                }
            }
            else
            {
                // at this moment we have Intercoder Mode
                // by deactivating it we merge all codings!

                var buttons = new ButtonsViewModel(new ButtonsConfiguration() { IsModal = true, ButtonsType = MessageButtons.OKCancel, OKButtonContent = UiStrings.MainRibbon__Disable.UiString(), CancelButtonContent = UiStrings.Global__Cancel.UiString() });
                var dlg = AtlasDialog.ModalDialog(new DisableICRViewModel(Session.CurrentUser.Name), UiStrings.Global__Intercoder_Mode.UiString(), buttons);
                // After a confirmed disable, any open primary items hosting an Icr MainView are
                // closed so they do not keep showing the old mode.
                if (Session.MainWindow.UiService.ShowDialog(dlg) == true)
                {
                    var proj = Session.Project;
                    // merge codings and remove flag for intercoder mode
                    Session.MainWindow.UiService.ExecuteWork(false, UiStrings.Global__Disable_Intercoder_Mode.UiString(),
                        wu =>
                        {
                            // The merge runs inside the work unit and before the flag is cleared,
                            // so codings are combined while the project is still in intercoder
                            // mode.
                            var action = new MergeCodingsAction(Session);
                            action.Execute(wu);
                            // AND with the complement clears only the intercoder bit; for example,
                            // flags holding the intercoder bit plus one other flag end up holding
                            // just that other flag.
                            proj.ProjectFlags = proj.ProjectFlags& ~Model.CoreModel.Project.ProjectFlagsEnum.is_intercoderMode;

                            return WorkUnit.WorkOutcome.Success;

                        });

                    // we need to close open IRC panel with old mode
                    foreach (var pi in Session.MainWindow.PrimaryContent.Items.Where((pi)=> (pi as FloatableItem).Content is Icr.Views.MainView).ToArray())
                    {
                        // close item
                        pi.Close();
                    }
                }
            }
        }

        private bool UseIcr2 => false;

        #endregion

        private void OpenTagsDocumentsTableCommand_CanExecute(object sender, RENVETIX.ElsaTia.UI.GenericCommand.CanExecuteEventArgs e)
        {
            // This command is always enabled.
            e.CanExecute = true;
        }

        private void OpenTagsDocumentsTableCommand_Execute(object sender, RENVETIX.ElsaTia.UI.GenericCommand.ExecuteEventArgs e)
        {
            // The table is opened by the OpenCodeDocumentTableService that UiPlugin registers for
            // this session.
            OpenCodeDocumentTableService.Execute(Session);
        }

        private void OpenCodeCooccurrenceTableCommand_CanExecute(object sender, RENVETIX.ElsaTia.UI.GenericCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = true;
        }

        private void OpenCodeCooccurrenceTableCommand_Execute(object sender, RENVETIX.ElsaTia.UI.GenericCommand.ExecuteEventArgs e)
        {
            // Opens the co-occurrence table in code selection mode with an empty tag list and a
            // null last argument.
            OpenCodeCoocurenceTableService.Execute(Session, CodeCoocurrenceSelectionType.Codes, new List<Tag>(), null);
        }

    }
}
