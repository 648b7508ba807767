/*
 * Keeps a smart memo group editor's list of selectable memo groups in step with the project and
 * refreshes its results whenever memos change. The session-aware constructor stores the view
 * model, then CreateViewModels snapshots the project's memo groups into a set, publishes them to
 * the view model as a new observable collection, and subscribes to the project's memo group and
 * memo collections. Both handlers defer their work to the dispatcher at background priority. When
 * the group being edited is no longer among the project's memo groups, the editor is closed
 * instead of refreshed.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Threading;

using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Views
{
    /// <summary>
    /// Interaction logic for SmartMemoGroupEditor.xaml
    /// </summary>
    public partial class SmartMemoGroupEditor
        : SmartGroupEditor
    {
        /// <summary>
        /// Only loads the XAML: EditorViewModel and AllArgumentModels stay unassigned and no
        /// project collections are subscribed.
        /// </summary>
        public SmartMemoGroupEditor()
        {
            InitializeComponent();
        }

        public SmartMemoGroupEditor( ProjectUiSession session, Group group, SmartGroupEditorViewModel<MemoGroup, Memo> viewModel )
            : base(session, group, viewModel)
        {
            InitializeComponent();

            // Must be assigned before CreateViewModels, which writes ArgumentModels through this
            // field.
            EditorViewModel = viewModel;
            CreateViewModels();
        }

        /// <summary>
        /// The memo groups last published to the view model, kept so each project change can be
        /// diffed against them.
        /// </summary>
        private HashSet<MemoGroup> AllArgumentModels;
        private SmartGroupEditorViewModel<MemoGroup, Memo> EditorViewModel;

        private void CreateViewModels()
        {
            // Copies the project's groups, so the set reflects what was shown even after the
            // project collection changes.
            AllArgumentModels = new HashSet<MemoGroup>( Session.Project.MemoGroups );
            EditorViewModel.ArgumentModels = new System.Collections.ObjectModel.ObservableCollection<MemoGroup>( AllArgumentModels );
            Session.Project.MemoGroups.CollectionChanged += MemoGroups_CollectionChanged;
            Session.Project.Memos.CollectionChanged += Memos_CollectionChanged;
        }

        private void MemoGroups_CollectionChanged( object sender, NotifyCollectionChangedEventArgs e )
        {
            Dispatch( () => {
                var current = Session.Project.MemoGroups;

                // Closes only when the primary item allows it; if CanClose returns false, the code
                // falls through and refreshes the list anyway.
                if( current.Contains( EditorViewModel.Entity ) == false && PrimaryItem.CanClose() ) {
                    PrimaryItem.Close();
                    return;
                }

                // Example: if the set holds {A, B, C} and the project now holds {B, C, D}, changes
                // yields A and additions yields D, leaving the set as {B, C, D}.
                var changes = AllArgumentModels.Except( current );
                var additions = current.Except( AllArgumentModels );

                AllArgumentModels.RemoveWhere( each => changes.Contains( each ) );
                AllArgumentModels.UnionWith( additions );
                // Replaces the collection as a whole rather than editing the previously published
                // one in place.
                EditorViewModel.ArgumentModels = new System.Collections.ObjectModel.ObservableCollection<MemoGroup>( AllArgumentModels );
            }, DispatcherPriority.Background );
        }

        private void Memos_CollectionChanged( object sender, NotifyCollectionChangedEventArgs e )
        {
            Dispatch(
                () => {
                    // Re-runs the results for any change to the project's memos, whatever the
                    // action in the event arguments.
                    EditorViewModel.UpdateResultsWorker();
                },
                DispatcherPriority.Background
            );
        }

        /// <summary>
        /// Static, so a single setting is shared by every memo group editor; it is identified by
        /// the GUID passed to its definition, distinct from the one used for the group list below.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(
                    new System.Guid( StringExtensions.NlsNeutral( "{9D982617-E03E-4644-8F34-E59E9D60952A}" ) )
                )
            );

        public static readonly ProjectSetting<SimpleValueDictionary> GroupListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(
                    new System.Guid( StringExtensions.NlsNeutral( "{81627B9B-EFDD-4075-9F5B-45BB518817F0}" ) )
                )
            );
    }
}
