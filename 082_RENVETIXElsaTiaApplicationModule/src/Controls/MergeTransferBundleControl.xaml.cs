using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel.TransferBundle;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import;
using RENVETIX.ElsaTia.TransferBundle;
using RENVETIX.ElsaTia.UI;
using CommonUiStrings = RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings;
using XamlStrings = RENVETIX.ElsaTia.ApplicationModules.I18N.I18N.XamlStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    /// <summary>
    /// The merge page's bundle tab: merges a project bundle into the open project through
    /// <see cref="MergeBundleToProjectAction"/>. The bundle's password is asked for when it has one,
    /// the open project is snapshotted first when the check box is set, and the conflicts are
    /// collected before the merge conflict window (<see cref="OpenMergeConflictControlService"/>)
    /// runs the merge.
    /// </summary>
    public partial class MergeTransferBundleControl : UserControl
    {
        public static readonly DependencyProperty SessionProperty = DependencyProperty.Register("Session",
            typeof(ProjectUiSession), typeof(MergeTransferBundleControl));

        /// <summary>
        /// The bundle file chosen to be merged; null until one is chosen.
        /// </summary>
        private string BundlePath;

        public MergeTransferBundleControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The session of the open project, into which the bundle is merged.
        /// </summary>
        public ProjectUiSession Session
        {
            get { return (ProjectUiSession)GetValue(SessionProperty); }
            set { SetValue(SessionProperty, value); }
        }

        /// <summary>
        /// Asks for the bundle file; a chosen one is shown and may then be merged.
        /// </summary>
        private void SelectBundle_Click(object sender, RoutedEventArgs e)
        {
            string fileName = UiService.AskForOpenFileName(new OpenFilennameParameters
            {
                DialogTitle = UiStrings.MergeTransferBundleControl__Select_a_project_bundle_to_be_merged_into_the,
                FileTypeFilter = TransferBundleNamingRule.OpenFileDialogFilterEntry,
                FilterIndex = 1,
                DefaultDirectory = Dialogs.LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationUiSession, Dialogs.LastUsedFolderUtility.DOMAIN_PROJECTIMPORTEXPORT, true)
            });
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return;
            }

            BundlePath = fileName;
            BundleFileText.Text = string.Format(XamlStrings.MergeTransferBundleControl__UserControl__Grid__WrapPanel__TextBlock, Path.GetFileName(fileName));
            MergeButton.IsEnabled = true;
        }

        /// <summary>
        /// Opens the chosen bundle, asks for its password (when it has one), prepares the snapshot
        /// of the open project (when the check box is set), collects the merge conflicts and opens
        /// the merge conflict window, which runs the merge.
        /// </summary>
        private void MergeProjectCommand_Execute(object sender, RoutedEventArgs e)
        {
            var bundle = new TransferBundleProject(BundlePath);
            var caption = string.Format(CommonUiStrings.MergeTransferBundleControl__MergeProjectCommand_Execute__Caption, Path.GetFileName(BundlePath), Session.Project.Name).UiString();
            // A file that is no bundle has no password info to check.
            if (!bundle.IsValid)
            {
                UiService.Error(CommonUiStrings.MergeTransferBundleControl__MergeProjectCommand_Execute4.UiString(), caption);
                return;
            }
            if (!ProjectListControl.CheckPassword(UiService, bundle.PasswordInfo))
            {
                return;
            }

            var action = new MergeBundleToProjectAction(Session.ApplicationSession, Session, bundle)
            {
                BundlePasswordHash = bundle.PasswordInfo.PasswordHash
            };

            // As the project list's merge does: a snapshot that fails its rules is dropped and the
            // merge runs without one.
            DuplicateProjectLibraryAction duplicateAction = null;
            if (SnapshotCheckBox.IsChecked == true)
            {
                duplicateAction = new DuplicateProjectLibraryAction(Session, false)
                {
                    DuplicateReason = DuplicateReason.ProjectSnapshot,
                    NewProjectName = string.Format(CommonUiStrings.MergeTransferBundleControl__MergeProjectCommand_Execute__duplicateAction_NewProjectName, Session.Project.Name, DateTime.Now)
                };
                if (!duplicateAction.IsValid())
                {
                    duplicateAction = null;
                }
            }

            // The bundle is opened as a project while the conflicts are collected.
            IEnumerable<MergeConflict> conflicts = Array.Empty<MergeConflict>();
            UiService.ExecuteWorkTransactionless(false, caption, wu =>
            {
                conflicts = action.GetProjectMergeConflicts(wu);
                return WorkUnit.WorkOutcome.Success;
            });

            ExportControl.CloseBackstage(this, Session);
            OpenMergeConflictControlService.Execute(Session, new OpenMergeConflictControlService.Parameters()
            {
                Caption = caption,
                IconPath = "UI/Entities/Project".NlsNeutral(),
                Floating = true,
                DuplicateAction = duplicateAction,
                MergeBundleAction = action,
                ImportProjectName = bundle.Info.ProjectName,
                Conflicts = conflicts
            });
        }

        private IUiService UiService => Session.MainWindow.UiService;
    }
}
