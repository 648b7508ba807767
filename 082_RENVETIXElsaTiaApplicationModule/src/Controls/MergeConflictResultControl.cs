using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects.Merge;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import;
using RENVETIX.ElsaTia.UI;
using CommonUiStrings = RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings;
using XamlStrings = RENVETIX.ElsaTia.ApplicationModules.I18N.I18N.XamlStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    /// <summary>
    /// Lists the conflicts between the open (master) project and the project to merge into it, lets
    /// the user choose whether the master keeps its version or the imported one overrides it, and runs
    /// the merge: first the snapshot of the master when one is given, then the merge itself.
    /// </summary>
    public class MergeConflictResultControl : UserControl
    {
        private readonly ProjectUiSession Session;
        private readonly MergeBundleToProjectAction MergeBundleAction;
        private readonly DuplicateProjectLibraryAction DuplicateAction;
        private readonly Guid ImportLibraryId;
        private readonly string ImportProjectName;
        private readonly List<MergeConflict> Conflicts;
        private readonly MergeResultHelper Helper = new MergeResultHelper();
        private readonly RadioButton KeepButton;
        private readonly RadioButton OverrideButton;
        private readonly Button StartMergeButton;
        private readonly ListView ConflictList;

        /// <summary>
        /// Merges the project of the local library <paramref name="importLibraryId"/> into the
        /// session's project.
        /// </summary>
        public MergeConflictResultControl(ProjectUiSession session, DuplicateProjectLibraryAction duplicateAction, Guid importLibraryId, string importProjectName, IEnumerable<MergeConflict> conflicts)
            : this(session, null, duplicateAction, conflicts)
        {
            ImportLibraryId = importLibraryId;
            ImportProjectName = importProjectName;
        }

        /// <summary>
        /// Merges the bundle of <paramref name="mergeBundleAction"/> into the session's project; the
        /// control runs the action with the chosen strategy and disposes it after the merge.
        /// </summary>
        public MergeConflictResultControl(ProjectUiSession session, MergeBundleToProjectAction mergeBundleAction, DuplicateProjectLibraryAction duplicateAction, IEnumerable<MergeConflict> conflicts)
        {
            Contract.RequiresNotNull(session, nameof(session));
            Session = session;
            MergeBundleAction = mergeBundleAction;
            DuplicateAction = duplicateAction;
            Conflicts = conflicts?.ToList() ?? new List<MergeConflict>();

            KeepButton = new RadioButton { Content = XamlStrings.MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeKeep__RadioButton, IsChecked = true, Margin = new Thickness(0, 0, 12, 0) };
            OverrideButton = new RadioButton { Content = XamlStrings.MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeOverride__RadioButton, Margin = new Thickness(0, 0, 12, 0) };
            StartMergeButton = new Button { Content = XamlStrings.MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button };
            KeepButton.Checked += (s, e) => ShowConflicts();
            OverrideButton.Checked += (s, e) => ShowConflicts();
            StartMergeButton.Click += StartMerge_Click;

            var view = new GridView();
            view.Columns.Add(new GridViewColumn { DisplayMemberBinding = new Binding(nameof(ConflictRow.Conflict)) });
            view.Columns.Add(new GridViewColumn { DisplayMemberBinding = new Binding(nameof(ConflictRow.Master)) });
            view.Columns.Add(new GridViewColumn { DisplayMemberBinding = new Binding(nameof(ConflictRow.Import)) });
            ConflictList = new ListView { View = view };

            var options = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(4) };
            options.Children.Add(KeepButton);
            options.Children.Add(OverrideButton);
            options.Children.Add(StartMergeButton);
            var panel = new DockPanel();
            DockPanel.SetDock(options, Dock.Top);
            panel.Children.Add(options);
            panel.Children.Add(ConflictList);
            Content = panel;

            ShowConflicts();
        }

        /// <summary>
        /// The strategy for every conflict: keep the master's version or override it with the import's.
        /// </summary>
        public ResolveType SelectedResolveType => OverrideButton.IsChecked == true ? ResolveType.Override : ResolveType.Keep;

        private void ShowConflicts()
        {
            var resolve = SelectedResolveType;
            ConflictList.ItemsSource = Conflicts.Select(conflict =>
            {
                Helper.GetTermsAndStyles(conflict, resolve, out var masterName, out _, out var importName, out _);
                return new ConflictRow(Helper.CreateConflictTerm(conflict.ConflictType), masterName, importName);
            }).ToList();
        }

        private void StartMerge_Click(object sender, RoutedEventArgs e)
        {
            var uiService = Session.MainWindow.UiService;
            if (uiService.Warn(CommonUiStrings.MergeConflictResultControl__StartMerge__Warn_text.UiString(),
                               CommonUiStrings.MergeConflictResultControl__StartMerge__Warn_caption.UiString(), MessageButtons.OKCancel) != MessageResult.OK)
                return;

            var resolve = SelectedResolveType;
            StartMergeButton.IsEnabled = false;

            // The snapshot of the master is taken before the merge changes it.
            if (DuplicateAction != null)
            {
                uiService.ExecuteWorkTransactionless(false, UiStrings.Generic__Duplicate_Project.UiString(), wu =>
                {
                    DuplicateAction.Execute(wu);
                    return WorkUnit.WorkOutcome.Success;
                });
            }

            Dictionary<MergeEntityType, MergeResult> results = null;
            uiService.ExecuteWork(true,
                CommonUiStrings.MergeConflictResultControl__StartMerge__Execute_undoTitle.UiString(),
                CommonUiStrings.MergeConflictResultControl__StartMerge.UiString(),
                CommonUiStrings.MergeConflictResultControl__StartMerge__Execute_savingChangesText.UiString(),
                CommonUiStrings.MergeConflictResultControl__StartMerge__Execute_successMessage.UiString(),
                CommonUiStrings.MergeConflictResultControl__StartMerge__Execute_cancelMessage.UiString(),
                UiString.Null,
                wu =>
                {
                    results = Merge(resolve, wu);
                    return results == null ? WorkUnit.WorkOutcome.Aborted : WorkUnit.WorkOutcome.Success;
                });

            // A failed or cancelled merge may be started again.
            if (results == null)
                StartMergeButton.IsEnabled = true;
        }

        private Dictionary<MergeEntityType, MergeResult> Merge(ResolveType resolve, AsyncWorkUnit wu)
        {
            if (MergeBundleAction != null)
            {
                MergeBundleAction.MergeStrategy = resolve;
                MergeBundleAction.Client = wu.AsyncClient;
                var answer = MergeBundleAction.Execute(wu);
                if (answer != null)
                    MergeBundleAction.Dispose();
                return answer;
            }

            var library = LoadProjectLibraryAction.LoadForRead(ImportLibraryId, Session.ApplicationUiSession);
            if (library == null)
                return null;

            using (var importSession = Session.ApplicationUiSession.CreateProjectSession(library))
            {
                var mergeAction = new MergeProjectAction(Session, importSession, resolve, wu) { Client = wu.AsyncClient };
                return mergeAction.Execute(wu);
            }
        }

        /// <summary>
        /// One line of the conflict list: what is in conflict, and the master's and the import's term.
        /// </summary>
        private sealed class ConflictRow
        {
            public ConflictRow(string conflict, string master, string import)
            {
                Conflict = conflict;
                Master = master;
                Import = import;
            }

            public string Conflict { get; }
            public string Master { get; }
            public string Import { get; }
        }
    }
}
