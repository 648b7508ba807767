/*
 * Keeps a smart network view group editor's list of selectable network view groups matched to the
 * project and refreshes its results whenever network views change. The session-aware constructor
 * stores the view model, then CreateViewModels copies the project's network view groups into a
 * set, publishes them to the view model as a new observable collection, and subscribes to the
 * project's network view group and network view collections. Both handlers queue their work on the
 * dispatcher at background priority. If the group being edited has left the project's network view
 * groups, the editor closes instead of refreshing.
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
    /// Interaction logic for SmartNetworkViewGroupEditor.xaml
    /// </summary>
    public partial class SmartNetworkViewGroupEditor
        : SmartGroupEditor
    {
        /// <summary>
        /// Only loads the XAML: EditorViewModel and AllArgumentModels stay unassigned and nothing
        /// is subscribed.
        /// </summary>
        public SmartNetworkViewGroupEditor()
        {
            InitializeComponent();
        }

        public SmartNetworkViewGroupEditor( ProjectUiSession session, Group group, SmartGroupEditorViewModel<NetworkViewGroup, NetworkView> viewModel )
            : base(session, group, viewModel)
        {
            InitializeComponent();

            // Set before CreateViewModels, which publishes ArgumentModels through this field.
            EditorViewModel = viewModel;

            CreateViewModels();
        }

        /// <summary>
        /// The network view groups last handed to the view model, used as the baseline for diffing
        /// against the project on each change.
        /// </summary>
        private HashSet<NetworkViewGroup> AllArgumentModels;
        private SmartGroupEditorViewModel<NetworkViewGroup, NetworkView> EditorViewModel;

        private void CreateViewModels()
        {
            // Takes a copy of the project's groups so later diffs compare against what was
            // actually shown.
            AllArgumentModels = new HashSet<NetworkViewGroup>( Session.Project.NetworkViewGroups );
            EditorViewModel.ArgumentModels = new System.Collections.ObjectModel.ObservableCollection<NetworkViewGroup>( AllArgumentModels );
            Session.Project.NetworkViewGroups.CollectionChanged += NetworkViewGroups_CollectionChanged;
            Session.Project.NetworkViews.CollectionChanged += NetworkViews_CollectionChanged;
        }

        private void NetworkViewGroups_CollectionChanged( object sender, NotifyCollectionChangedEventArgs e )
        {
            Dispatch( () => {
                var current = Session.Project.NetworkViewGroups;

                // Closing depends on the primary item's CanClose; when it returns false, execution
                // continues and the list is refreshed even though the edited group is gone.
                if( current.Contains( EditorViewModel.Entity ) == false && PrimaryItem.CanClose() ) {
                    PrimaryItem.Close();
                    return;
                }

                // Example: with the set at {A, B} and the project at {B, C}, changes yields A and
                // additions yields C, so the set ends as {B, C}.
                var changes = AllArgumentModels.Except( current );
                var additions = current.Except( AllArgumentModels );

                AllArgumentModels.RemoveWhere( each => changes.Contains( each ) );
                AllArgumentModels.UnionWith( additions );
                // Publishes a fresh collection instead of changing the previous one in place.
                EditorViewModel.ArgumentModels = new System.Collections.ObjectModel.ObservableCollection<NetworkViewGroup>( AllArgumentModels );
            }, DispatcherPriority.Background );
        }

        private void NetworkViews_CollectionChanged( object sender, NotifyCollectionChangedEventArgs e )
        {
            Dispatch(
                () => {
                    // Recomputes the results for any network view change, regardless of what the
                    // event arguments describe.
                    EditorViewModel.UpdateResultsWorker();
                },
                DispatcherPriority.Background
            );
        }

        /// <summary>
        /// Static, so one setting serves every network view group editor; its definition is keyed
        /// by this GUID, which differs from the group list setting below and from those of the
        /// other group editors.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(
                    new System.Guid( StringExtensions.NlsNeutral( "{9A9CE444-2920-46FA-A300-262ACA436E34}" ) )
                )
            );

        public static readonly ProjectSetting<SimpleValueDictionary> GroupListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(
                    new System.Guid( StringExtensions.NlsNeutral( "{2B8F506F-AD1C-415A-9552-3653874C0E6A}" ) )
                )
            );
    }
}
