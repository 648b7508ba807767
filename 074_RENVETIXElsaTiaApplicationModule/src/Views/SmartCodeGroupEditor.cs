/*
 * Keeps a code-group editor's view model in step with the project. At construction it copies the
 * project's code groups into a hash set and into the observable argument list, then subscribes to
 * the project's code-group and code collections. When the code groups change, the editor either
 * closes (its own group is gone and closing is allowed) or brings the hash set up to date and
 * publishes a fresh argument list. When the codes change, the view model recomputes its results.
 * Both handlers pass their work to Dispatch, so the events may be raised on any thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.CoreModel;
using yWorks.Controls;
using RENVETIX.ElsaTia.CoreFramework.Queries;
using RENVETIX.ElsaTia.ApplicationModules.Common.ItemRenderer;
using RENVETIX.ElsaTia.ApplicationModules.Common.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.References;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.ApplicationModules.Common.Style;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Views
{
    /// <summary>
    /// Interaction logic for SmartCodeGroupEditor.xaml
    /// </summary>
    public partial class SmartCodeGroupEditor
    {
        /// <summary>
        /// User-scoped project settings for the detail views of the item list and the group list,
        /// each keyed by a fixed GUID.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(
            new SimpleValueDictionarySettingDefinition(new Guid("{AAD56691-6705-44F1-AAC4-90936D954F9F}".NlsNeutral())));
        public static readonly ProjectSetting<SimpleValueDictionary> GroupListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(
            new SimpleValueDictionarySettingDefinition(new Guid("{83D92CC8-6B80-463E-ADB9-9D1DB5691499}".NlsNeutral())));

        private SmartGroupEditorViewModel<CodeGroup, Code> EditorViewModel;
        /// <summary>
        /// Mirror of the project's code groups. It is updated in place on each change and then
        /// copied into a new argument list.
        /// </summary>
        private HashSet<CodeGroup> AllArgumentModels;

        public SmartCodeGroupEditor()
        {
            InitializeComponent();
        }

        public SmartCodeGroupEditor(ProjectUiSession session, Group group, SmartGroupEditorViewModel<CodeGroup, Code> viewModel)
            : base(session, group, viewModel)
        {
            InitializeComponent();
            EditorViewModel = viewModel;
            // Must come after the view-model assignment, because CreateViewModels writes to
            // EditorViewModel.
            CreateViewModels();
        }

        private void CreateViewModels()
        {
            // Assumes Session is a ProjectSession; otherwise the as-cast gives null and the member
            // access throws.
            AllArgumentModels = new HashSet<CodeGroup>((Session as ProjectSession)!.Project.CodeGroups);
            EditorViewModel.ArgumentModels = new ObservableCollection<CodeGroup>(AllArgumentModels);
            (Session as ProjectSession)!.Project.CodeGroups.CollectionChanged +=
                CodeGroups_CollectionChanged;
            (Session as ProjectSession)!.Project.Codes.CollectionChanged+=  Codes_CollectionChanged;
        }

        private void CodeGroups_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Dispatch(() =>
            {
                var newCodeGroups = (Session as ProjectSession)!.Project.CodeGroups;
                // If the edited group was removed and the editor agrees to close, it closes and
                // skips the refresh. If closing is refused, the argument list is still refreshed.
                if (!newCodeGroups.Contains(EditorViewModel.Entity))
                {
                    if (PrimaryItem.CanClose())
                    {
                        PrimaryItem.Close();
                        return;
                    }
                }

                var oldCodeGroups = AllArgumentModels;
                var remove = oldCodeGroups.Except(newCodeGroups);
                var add = newCodeGroups.Except(oldCodeGroups);
                // Example: old {A, B, C} and current {B, C, D} give remove {A} and add {D},
                // leaving {B, C, D}. The new list follows hash-set order, not project order.
                AllArgumentModels.RemoveWhere(each => remove.Contains(each));
                AllArgumentModels.UnionWith(add);
                EditorViewModel.ArgumentModels = new ObservableCollection<CodeGroup>(AllArgumentModels);
            });
        }

        private void Codes_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Dispatch(() =>
            {
                // Every change to the codes, of any kind, triggers a full recompute of the
                // results.
                EditorViewModel.UpdateResultsWorker();
            });
        }
    }
}
