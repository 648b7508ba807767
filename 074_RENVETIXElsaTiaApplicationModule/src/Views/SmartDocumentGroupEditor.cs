/*
 * Keeps a document-group editor's view model in step with the project's document groups and
 * documents, in the same way as the code-group editor. A hash-set mirror of the groups feeds the
 * observable argument list. A change to the groups either closes the editor or updates that
 * mirror, and a change to the documents triggers a results recompute. Unlike the code-group
 * version, both handlers pass Background priority to Dispatch, so queued updates wait behind more
 * urgent UI work.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.CoreModel;
using yWorks.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.CoreFramework.Collections;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Views
{
    /// <summary>
    /// Interaction logic for SmartDocumentGroupEditor.xaml
    /// </summary>
    public partial class SmartDocumentGroupEditor
    {
        /// <summary>
        /// User-scoped project settings for the item-list and group-list detail views, each keyed
        /// by a fixed GUID.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(
            new SimpleValueDictionarySettingDefinition(new Guid("{AAD56691-6705-44F1-AAC4-90936D954F9F}".NlsNeutral())));
        public static readonly ProjectSetting<SimpleValueDictionary> GroupListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(
            new SimpleValueDictionarySettingDefinition(new Guid("{83D92CC8-6B80-463E-ADB9-9D1DB5691499}".NlsNeutral())));

        private SmartGroupEditorViewModel<DocumentGroup, Document> EditorViewModel;
        /// <summary>
        /// Mirror of the project's document groups. It is updated in place on each change, then
        /// copied into a new argument list.
        /// </summary>
        private HashSet<DocumentGroup> AllArgumentModels;

        public SmartDocumentGroupEditor()
        {
            InitializeComponent();
        }

        public SmartDocumentGroupEditor(ProjectUiSession session, Group group, SmartGroupEditorViewModel<DocumentGroup, Document> viewModel)
            : base(session, group, viewModel)
        {
            InitializeComponent();
            EditorViewModel = viewModel;
            // Must run after EditorViewModel is set, because CreateViewModels assigns its
            // ArgumentModels.
            CreateViewModels();
        }

        private void CreateViewModels()
        {
            AllArgumentModels = new HashSet<DocumentGroup>((Session as ProjectSession)!.Project.DocumentGroups);
            // The two subscriptions that follow cast the collections to TransactionalCollection
            // and INotifyCollectionChanged to reach their CollectionChanged events. A failed cast
            // throws here, during construction.
            EditorViewModel.ArgumentModels = new ObservableCollection<DocumentGroup>(AllArgumentModels);
            ((TransactionalCollection)(Session as ProjectSession)!.Project.DocumentGroups).CollectionChanged +=
                DocumentGroups_CollectionChanged;
            ((System.Collections.Specialized.INotifyCollectionChanged)(Session as ProjectSession)!.Project.Documents).CollectionChanged += Documents_CollectionChanged;
        }

        private void DocumentGroups_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Dispatch(() =>
            {
                var newCodeGroups = (Session as ProjectSession)!.Project.DocumentGroups;
                // When the edited group is no longer in the project and the editor may close, it
                // closes and returns. If closing is refused, the list below is still refreshed.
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
                // Example: old {A, B} and current {B, C} give remove {A} and add {C}, so the
                // mirror becomes {B, C}. The republished list follows hash-set order.
                AllArgumentModels.RemoveWhere(each => remove.Contains(each));
                AllArgumentModels.UnionWith(add);
                EditorViewModel.ArgumentModels = new ObservableCollection<DocumentGroup>(AllArgumentModels);
            }, DispatcherPriority.Background);
        }

        private void Documents_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            Dispatch(() =>
            {
                // Any document change, of whatever kind, recomputes the results.
                EditorViewModel.UpdateResultsWorker();
            }, DispatcherPriority.Background);
        }
    }
}
