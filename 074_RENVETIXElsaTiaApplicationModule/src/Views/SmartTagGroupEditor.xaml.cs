/*
 * Keeps a smart tag group editor's list of selectable tag groups synchronized with the project and
 * refreshes its results when tags change. The session-aware constructor stores the view model,
 * then CreateViewModels copies the project's tag groups into a set, publishes them to the view
 * model as a new observable collection, and subscribes to the project's tag group and tag
 * collections. Both handlers run their work through the dispatcher at background priority. When
 * the edited group has disappeared from the project's tag groups, the editor is closed rather than
 * updated.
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
    /// Interaction logic for SmartTagGroupEditor.xaml
    /// </summary>
    public partial class SmartTagGroupEditor
        : SmartGroupEditor
    {
        /// <summary>
        /// Loads the XAML and binds the data context to the inherited ViewModel, but leaves
        /// EditorViewModel and AllArgumentModels unassigned and subscribes to nothing.
        /// </summary>
        public SmartTagGroupEditor()
        {
            InitializeComponent();

            DataContext = ViewModel;
        }

        public SmartTagGroupEditor( ProjectUiSession session, Group group, SmartGroupEditorViewModel<TagGroup, Tag> viewModel )
            : base(session, group, viewModel)
        {
            InitializeComponent();

            // Has to precede CreateViewModels, which sets ArgumentModels through this field.
            EditorViewModel = viewModel;
            CreateViewModels();
        }

        /// <summary>
        /// The tag groups most recently published to the view model, compared with the project's
        /// tag groups on every change.
        /// </summary>
        private HashSet<TagGroup> AllArgumentModels;
        private SmartGroupEditorViewModel<TagGroup, Tag> EditorViewModel;

        private void CreateViewModels()
        {
            // Copies the project's tag groups so the set keeps what was shown when the project
            // collection later changes.
            AllArgumentModels = new HashSet<TagGroup>( Session.Project.TagGroups );
            EditorViewModel.ArgumentModels = new System.Collections.ObjectModel.ObservableCollection<TagGroup>( AllArgumentModels );
            Session.Project.TagGroups.CollectionChanged += TagGroups_CollectionChanged;
            Session.Project.Tags.CollectionChanged += Tags_CollectionChanged;
        }

        private void TagGroups_CollectionChanged( object sender, NotifyCollectionChangedEventArgs e )
        {
            Dispatch( () => {
                var current = Session.Project.TagGroups;

                // If CanClose returns false the editor stays open and the list is refreshed
                // despite the edited group being gone.
                if( current.Contains( EditorViewModel.Entity ) == false && PrimaryItem.CanClose() ) {
                    PrimaryItem.Close();
                    return;
                }

                // Example: set {A, B, C} against project {A, C, E} gives changes B and additions
                // E, so the set becomes {A, C, E}.
                var changes = AllArgumentModels.Except( current );
                var additions = current.Except( AllArgumentModels );

                AllArgumentModels.RemoveWhere( each => changes.Contains( each ) );
                AllArgumentModels.UnionWith( additions );
                // Hands the view model a new collection instead of modifying the old one.
                EditorViewModel.ArgumentModels = new System.Collections.ObjectModel.ObservableCollection<TagGroup>( AllArgumentModels );
            }, DispatcherPriority.Background );
        }

        private void Tags_CollectionChanged( object sender, NotifyCollectionChangedEventArgs e )
        {
            Dispatch(
                () => {
                    // Refreshes results for every change to the project's tags, whatever the
                    // action.
                    EditorViewModel.UpdateResultsWorker();
                },
                DispatcherPriority.Background
            );
        }

        /// <summary>
        /// Static, so one setting is shared by all tag group editors and keyed by this GUID,
        /// distinct from the group list setting below.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(
                    new System.Guid( StringExtensions.NlsNeutral( "{F78BBC4C-D5BB-4634-A3D1-425DF62B9A65}" ) )
                )
            );

        public static readonly ProjectSetting<SimpleValueDictionary> GroupListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(
                    new System.Guid( StringExtensions.NlsNeutral( "{C48196AF-D18A-4C2D-8DA0-489E1F3565BA}" ) )
                )
            );
    }
}
