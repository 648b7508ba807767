using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using MdXaml;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.ShareCloud.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Security;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.WelcomeWindow;
using ProjectSession = RENVETIX.ElsaTia.Model.Core.ProjectSession;
using ProjectUiSession = RENVETIX.ElsaTia.UI.ProjectUiSession;
using ValidationError = RENVETIX.ElsaTia.Model.BusinessModel.ValidationError;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    public partial class ProjectListViewModel : DependencyObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Parent session
        /// </summary>
        public ProjectUiSession ProjectSession { get; set; }

        /// <summary>
        /// Application session
        /// </summary>
        public ApplicationUiSession Session { get; set; }

        /// <summary>
        /// UI service
        /// </summary>
        public IUiService UiService { get; set; }

        /// <summary>
        /// Dependency property Projects
        /// </summary>
        public static readonly DependencyProperty ProjectsProperty
            = DependencyProperty.Register(
                "Projects",
                typeof( List<IWelcomeWindowItem> ),
                typeof( ProjectListViewModel ),
                new PropertyMetadata( default(List<IWelcomeWindowItem>) ) );

        /// <summary>
        /// Dependency property SelectedProject
        /// </summary>
        public static readonly DependencyProperty SelectedProjectProperty
            = DependencyProperty.Register(
                "SelectedProject",
                typeof( ProjectWelcomeWindowItem ),
                typeof( ProjectListViewModel ),
                new PropertyMetadata( null, SelectedProject_Changed ) );

        /// <summary>
        /// Dependency property ProjectIsValidWhenOpen
        /// </summary>
        public static readonly DependencyProperty ProjectIsValidWhenOpenProperty
            = DependencyProperty.Register(
                "ProjectIsValidWhenOpen",
                typeof( bool ),
                typeof( ProjectListViewModel ),
                new PropertyMetadata( true ) );

        /// <summary>
        /// Delegate for SelectedProject changed events
        /// </summary>
        public delegate void ProjectSelectedDelegate();

        /// <summary>
        /// Invoked on SelectedProject changed e.g. <see cref="ProjectListControl"/> for DB update
        /// </summary>
        public event ProjectSelectedDelegate ProjectSelected;

        /// <summary>
        /// Dependency property SortType
        /// </summary>
        public static readonly DependencyProperty SortTypeProperty
            = DependencyProperty.Register(
                "SelectedSortType",
                typeof( WelcomeControlSortType ),
                typeof( ProjectListViewModel ),
                new PropertyMetadata( WelcomeControlSortType.LastModified, SelectedSortTypeChanged ) );

        /// <summary>
        /// Dependency property ProjectItemWidth
        /// </summary>
        public static readonly DependencyProperty ProjectItemWidthProperty
            = DependencyProperty.Register(
                "ProjectItemWidth",
                typeof( int ),
                typeof( ProjectListViewModel ),
                new PropertyMetadata( 0 ) );

        /// <summary>
        /// Dependency property ProjectItemPadding
        /// </summary>
        public static readonly DependencyProperty ProjectItemPaddingProperty
            = DependencyProperty.Register(
                "ProjectItemPadding",
                typeof( Thickness ),
                typeof( ProjectListViewModel ),
                new PropertyMetadata( new Thickness( 0, 10, 10, 4 ) ) );

        /// <summary>
        /// Used for cloud storage information
        /// </summary>
        public static readonly DependencyProperty CloudStorageInfoProperty
            = DependencyProperty.Register(
                "CloudStorageInfo",
                typeof( UiString ),
                typeof( ProjectListViewModel ),
                new PropertyMetadata( null ) );

        /// <summary>
        /// Automatically set if used in project merge workflow
        /// </summary>
        public static readonly DependencyProperty IsUsedInProjectMergeProperty
            = DependencyProperty.Register(
                "IsUsedInProjectMerge",
                typeof(bool),
                typeof(ProjectListViewModel),
                new PropertyMetadata(false));

        /// <summary>
        /// Dependency property HelpLinkExecuteCommand
        /// </summary>
        public static readonly DependencyProperty HelpLinkExecuteCommandProperty
            = DependencyProperty.Register(
                "HelpLinkExecuteCommand",
                typeof( GenericCommand<object[]> ),
                typeof( ProjectListViewModel ),
                new PropertyMetadata( null ) );

        /// <summary>
        /// Flag if snapshot of project should be indicated in result-window
        /// </summary>
        public bool IsSnapshotChanged { get; set; } = true;

        /// <summary>
        /// Current search term used to filter the project list.
        /// </summary>
        private String SearchTerm;

        /// <summary>
        /// Provides repeatedly used functions. Implemented by DesktopProjectControlInteactionProvider
        /// </summary>
        private IProjectControlInteactionProvider InterActionProvider;

        /// <summary>
        /// All project items
        /// </summary>
        private List<ProjectWelcomeWindowItem> AllProjects;

        /// <summary>
        /// Actual width of the parent
        /// </summary>
        private double ActualWidth;

        /// <summary>
        /// Actual height of the parent
        /// </summary>
        private double ActualHeight;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="interactionProvider"></param>
        public ProjectListViewModel( IProjectControlInteactionProvider interactionProvider )
        {
            // Both lists start non-null so list updates and online-mode updates work before the
            // first read completes.
            AllProjects = new List<ProjectWelcomeWindowItem>();
            Projects = new List<IWelcomeWindowItem>();
            InterActionProvider = interactionProvider;

            CreateCommands();
        }

        /// <summary>
        /// Create commands
        /// </summary>
        private void CreateCommands()
        {
            HelpLinkExecuteCommand = new GenericCommand<object[]>( EmptyStatesHelp_Execute );
        }

        public void RegisterSearchCommand( SearchControl control )
        {
            // Every Search event from this control rebuilds the list. UnLoaded detaches the
            // handler.
            control.Search += Search;
        }

        /// <summary>
        /// Invokes read all
        /// </summary>
        public async void ParentLoaded( double width, double height )
        {
            // Local projects are read and shown first. The slower cloud query runs last, so the
            // list does not wait for the network.
            await ReadProjectItemsAsync();

            // The repository handler is attached only after the first read, and UnLoaded detaches
            // it.
            Session.LocalLibrary.ProjectInfoRepositoryChanged += LocalLibrary_ProjectInfoRepositoryChanged;
            InterActionProvider.SetFocus();

            InterActionProvider.SetProjectItemWidth();

            ActualHeight = height;
            ActualWidth = width;

            await ReadCloudProjectItemsAsync();
        }

        public async void SetupProjectList()
        {
            await ReadProjectItemsAsync();

            Session.LocalLibrary.ProjectInfoRepositoryChanged += LocalLibrary_ProjectInfoRepositoryChanged;
            InterActionProvider.SetFocus();

            InterActionProvider.SetProjectItemWidth();

            await ReadCloudProjectItemsAsync();
        }

        /// <summary>
        /// Called when container unloaded
        /// </summary>
        public void UnLoaded( SearchControl control )
        {
            control.Search -= Search;
            // This mirrors the subscriptions made at load time, so a closed view stops receiving
            // search and repository events.
            Session.LocalLibrary.ProjectInfoRepositoryChanged -= LocalLibrary_ProjectInfoRepositoryChanged;
        }

        /// <summary>
        /// Join list of projects as property to the list of all
        /// IWelcomeWindowItems
        /// </summary>
        public List<IWelcomeWindowItem> Projects
        {
            get => (List<IWelcomeWindowItem>)GetValue( ProjectsProperty );
            set => SetValue( ProjectsProperty, value );
        }

        /// <summary>
        /// Gets or sets the selected ProjectWelcomeWindotItem
        /// </summary>
        public ProjectWelcomeWindowItem SelectedProject
        {
            get { return (ProjectWelcomeWindowItem)GetValue( SelectedProjectProperty ); }
            set { SetValue( SelectedProjectProperty, value ); }
        }

        /// <summary>
        /// Notifies on selected property changed e.g. for parent view update
        /// </summary>
        static void SelectedProject_Changed( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            ( (ProjectListViewModel)d ).SelectedProject_Changed();
        }

        /// <summary>
        /// Invokes <see cref="ProjectSelected"/>
        /// </summary>
        void SelectedProject_Changed()
        {
            if( ProjectSelected != null)
            {
                ProjectItemEventArgs args = new ProjectItemEventArgs( SelectedProject );
                ProjectSelected();
            }
            
        }

        /// <summary>
        /// Gets or sets the ProjectIsValidWhenOpen value
        /// </summary>
        public bool ProjectIsValidWhenOpen
        {
            get => (bool)GetValue( ProjectIsValidWhenOpenProperty );
            set => SetValue( ProjectIsValidWhenOpenProperty, value );
        }

        /// <summary>
        /// Gets or sets the selected sort type
        /// </summary>
        public WelcomeControlSortType SelectedSortType
        {
            get { return (WelcomeControlSortType)GetValue( SortTypeProperty ); }
            set { SetValue( SortTypeProperty, value ); }
        }

        /// <summary>
        /// Calls UpdateProjectList() after the SelectedSortType changed
        /// </summary>
        static void SelectedSortTypeChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            ( (ProjectListViewModel)d ).SelectedSortTypeChanged();
        }

        /// <summary>
        /// Update the project list and notifie on property changed
        /// </summary>
        void SelectedSortTypeChanged()
        {
            // update list
            UpdateProjectList();

            // notify the global window state
            OnPropertyChanged( "SelectedSortType" );

            // save changed state to settings
            Session.SetSetting<int>( ProjectListControl.CachedSortType, (int)SelectedSortType );
        }

        /// <summary>
        /// Gets or sets the project item width
        /// </summary>
        public int ProjectItemWidth
        {
            get { return (int)GetValue( ProjectItemWidthProperty ); }
            set { SetValue( ProjectItemWidthProperty, value ); }
        }

        /// <summary>
        /// Gets or sets the Project item padding
        /// </summary>
        public Thickness ProjectItemPadding
        {
            get { return (Thickness)GetValue( ProjectItemPaddingProperty ); }
            set { SetValue( ProjectItemPaddingProperty, value ); }
        }

        /// <summary>
        /// Gets or sets the CloudStorageInfo property
        /// </summary>
        public UiString CloudStorageInfo
        {
            get { return (UiString)GetValue( CloudStorageInfoProperty ); }
            set { SetValue( CloudStorageInfoProperty, value ); }
        }

        /// <summary>
        /// Gets or sets the IsUsedInProjectMergeProperty property
        /// </summary>
        public bool IsUsedInProjectMerge
        {
            get { return (bool)GetValue( IsUsedInProjectMergeProperty ); }
            set { SetValue( IsUsedInProjectMergeProperty, value ); }
        }

        #region "Command implementations"

        /// <summary>
        /// Defines the context command PinItemCommand
        /// </summary>
        /// <param name="projectItem">The current project item.</param>
        /// <returns>True if the command can be executed, otherwise False</returns>
        internal bool PinItemCanExecute( ProjectWelcomeWindowItem projectItem )
        {
            // IsPinned and IsNotPinned are kept as opposite flags. The pin and unpin commands
            // always set both.
            return( projectItem != null && projectItem.IsNotPinned );
        }

        /// <summary>
        /// Pins the given <paramref name="projectItem"/>
        /// Pinned projects will be displayed at the top of the project list
        /// </summary>
        /// <param name="projectItem">The current project item.</param>
        internal void PinItemExecute( ProjectWelcomeWindowItem projectItem )
        {
            // The favorite mark is stored in the local library first. The item flags then update
            // the view without a reread.
            if( projectItem != null )
            {
                Session.LocalLibrary.MarkFavorite(projectItem.ProjectInfo);
                projectItem.IsPinned = true;
                projectItem.IsNotPinned = false;
                UpdateProjectList();
            }
        }

        /// <summary>
        /// Defines the context commad UnpinCommand
        /// </summary>
        /// <param name="projectItem">The current project item.</param>
        /// <returns>True if the command can be executed, otherwise False</returns>
        internal bool UnpinItemCanExecute( ProjectWelcomeWindowItem projectItem )
        {
            return( projectItem != null && projectItem.IsPinned );
        }

        /// <summary>
        /// Unpins the given <paramref name="projectItem"/>
        /// </summary>
        /// <param name="projectItem">The current project item.</param>
        internal void UnpinItemExecute( ProjectWelcomeWindowItem projectItem )
        {
            if( projectItem != null )
            {
                // The favorite mark is removed from the local library first. The item flags then
                // update the view without a reread.
                Session.LocalLibrary.UnmarkFavorite(projectItem.ProjectInfo);
                projectItem.IsPinned = false;
                projectItem.IsNotPinned = true;
                UpdateProjectList();
            }
        }

        /// <summary>
        /// Defines the context commad OpenProjectCommand
        /// </summary>
        /// <param name="projectItem">The current project item.</param>
        /// <returns>True if the command can be executed, otherwise False</returns>
        internal bool OpenProjectItemCanExecute( ProjectWelcomeWindowItem projectItem )
        {
            if (projectItem == null)
            {
                return false;
            }

            if( !projectItem.CanOpenProject )
            {
                return false;
            }

            // A project whose library is already open in any session of this application cannot be
            // opened a second time.
            if( Session.ProjectSessions.FirstOrDefault(
                ps => ps.Project != null &&
                      ps.Project.Library != null &&
                      ps.Project.Library.Uuid == projectItem.ProjectInfo.LibraryUuid ) != null )
            {
                return false;
            }

            // Cloud-only projects need the network to be fetched. A project that is still
            // downloading cannot be opened until the download ends.
            if( projectItem.ProjectInfo.CloudStatus == CloudStatusType.Online )
            {
                return projectItem.IsOnline;
            }
            else if ( projectItem.ProjectInfo.CloudStatus == CloudStatusType.Downloading )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Executes the command OpenProjectItemCommand
        /// The command creates a new session and navigates to the project control
        /// </summary>
        /// <param name="projectItem">The current project item.</param>
        internal void OpenProjectItemExecute( ProjectWelcomeWindowItem projectItem = null )
        {
            if( projectItem == null )
            {
                return;
            }

            // A cloud-only project is downloaded first and then opened or merged by the download
            // command. Because that command is async void, this method continues before the
            // download ends.
            if( projectItem.ProjectInfo.CloudStatus == CloudStatusType.Online )
            {
                DownloadProjectItemExecute( projectItem, false, true );
            }
            else if( OpenProjectItemCanExecute( projectItem ) )
            {
                InterActionProvider.OpenProject( projectItem );
            }

            // The backstage is closed on every path, even when the CanExecute recheck refuses to
            // open the project.
            InterActionProvider.CloseBackstage();
        }

        /// <summary>
        /// Defines the context command RenameProjectCommand
        /// </summary>
        /// <param name="projectItem">The current project item.</param>
        /// <returns>True if the command can be executed, otherwise False</returns>
        internal bool RenameProjectCanExecute( ProjectWelcomeWindowItem projectItem )
        {
            // Renaming is blocked while a transfer is in progress in either direction.
            return( projectItem != null && projectItem.IsValid
                && !( projectItem.ProjectInfo.CloudStatus == CloudStatusType.Downloading ||
                ( projectItem.ProjectInfo.CloudStatus == CloudStatusType.Uploading ) )
            );
        }

        /// <summary>
        /// Opens the rename project dialog and updates the projectlist and restore order
        /// </summary>
        /// <param name="projectItem">The current project item.</param>
        internal void RenameProjectItemExecute( ProjectWelcomeWindowItem projectItem )
        {
            // A command invoked without a parameter acts on the current selection.
            if( projectItem == null )
            {
                projectItem = SelectedProject;
            }

            if( projectItem != null )
            {
                // Projects in recovery are refused with a message instead of being renamed.
                if( projectItem.IsProjectInRecovery )
                {
                    UiService.Inform(UiStrings.Global__The_project_cannot_be_renamed_because_it_is_in.UiString(),
                                     UiStrings.ProjectControl__Project_Recovery.UiString() );
                    return;
                }

                InterActionProvider.RenameProject( projectItem );
                if( SelectedSortType == WelcomeControlSortType.Name )
                { // recall the update to handle different order
                  // case ( time of creation or last modified ) can handled out of this callback
                    UpdateProjectList();
                }
            }
        }

        /// <summary>
        /// Defines the context commad EditProjectCommand
        /// </summary>
        /// <param name="projectItem">The current project item.</param>
        /// <returns>True if the command can be executed, otherwise False</returns>
        internal bool DuplicateProjectCanExecute( ProjectWelcomeWindowItem projectItem )
        {
            // Duplication needs a local copy, so cloud-only and downloading projects are excluded.
            return( projectItem != null && projectItem.IsValid
                && !( projectItem.ProjectInfo.CloudStatus == CloudStatusType.Online
                || projectItem.ProjectInfo.CloudStatus == CloudStatusType.Downloading)
            );
        }

        /// <summary>
        /// Executes the command EditProjectCommand
        /// The command copies all object to a new project
        /// </summary>
        /// <param name="projectItem">The current project item.</param>
        internal void DuplicateProjectItemExecute( ProjectWelcomeWindowItem projectItem )
        {
            if( projectItem == null )
            {
                projectItem = SelectedProject;
            }

            if( projectItem != null )
            {
                ProjectInfo info = projectItem.ProjectInfo;

                // Projects in recovery are refused with a message before the library is loaded.
                if( projectItem.IsProjectInRecovery )
                {
                    UiService.Inform(UiStrings.Global__The_project_cannot_be_duplicated_because_it_is_in.UiString(),
                                     UiStrings.Generic__Duplicate_Project.UiString());
                    return;
                }

                using( ProjectLibrary library = LoadProjectLibraryAction.LoadForRead( info.LibraryUuid, Session ) )
                {
                    if( library == null )
                    {
                        UiService.Error(UiStrings.Global__Project_Duplication_Failed.UiString(),
                                         UiStrings.Generic__Duplicate_Project.UiString() );
                        return;
                    }

                    Guid duplicateId = Guid.Empty;
                    IEnumerable<ValidationError> validationErrors = new List<ValidationError>();

                    // The duplication runs in a temporary session created inside the work unit and
                    // disposed at its end. The library loaded above stays open until the whole
                    // method returns.
                    UiService.ExecuteWorkTransactionless(
                        false,
                        UiStrings.Generic__Duplicate_Project.UiString(),
                        UiStrings.Global__Project_Duplication_Completed.UiString(),
                        UiStrings.Global__Project_Duplication_Cancelled.UiString(),
                        UiStrings.Global__Project_Duplication_Failed.UiString(),
                        workUnit =>
                        {
                            using( ProjectSession dupSession = Session.CreateProjectSession( library ) )
                            {
                                var duplicateAction = new DuplicateProjectLibraryAction( dupSession, false );
                                duplicateAction.DuplicateReason = DuplicateReason.ProjectSnapshot;
                                // The copy is named after the source project and the current local
                                // time, so repeated snapshots of the same project get distinct
                                // names.
                                string newProjectName = String.Format( UiStrings.Global__〳0〵_〳ParenOpen〵Snapshot_〳1〳Colon〵yyyy〳Hyphen〵M〳Hyphen〵d_HH〳Colon〵mm〳Colon〵ss〵〳ParenClose〵,
                                                                       dupSession.Project.Name,
                                                                       DateTime.Now );
                                duplicateAction.NewProjectName = newProjectName;

                                // Validation failures still return Success so the work dialog does
                                // not show its generic failure text. The specific errors are shown
                                // after the work unit instead.
                                if( !duplicateAction.IsValid() )
                                {
                                    validationErrors = duplicateAction.GetValidationErrors();
                                    return WorkUnit.WorkOutcome.Success;
                                }

                                duplicateId = duplicateAction.Execute( workUnit );
                            }

                            return WorkUnit.WorkOutcome.Success;
                        } );

                    // duplicateId stays Guid.Empty when validation failed. The error box appears
                    // only when there is also at least one validation error to list.
                    if( duplicateId == Guid.Empty && validationErrors.Any() )
                    {
                        var sb = string.Empty;
                        using( StringWriter writer = new StringWriter() )
                        {
                            foreach( ValidationError error in validationErrors )
                            {
                                writer.WriteLine( error.DefaultErrorText );
                            }

                            sb = writer.ToString().Trim();
                        }

                        UiService.Error((UiString)sb,
                                        UiStrings.ProjectListViewModel__Duplication_of_project_failed.UiString());
                    }
                }
            }
        }

        /// <summary>
        /// Defines the context command DeleteProjectCommand
        /// </summary>
        /// <param name="projectItem">The current project item.</param>
        /// <returns>True if the command can be executed, otherwise False</returns>
        internal bool DeleteProjectItemCanExecute( ProjectWelcomeWindowItem projectItem )
        {
            // Deletion is offered only in these states. Online, Downloading and Uploading projects
            // cannot be deleted from here.
            return( projectItem != null &&
                    ( projectItem.ProjectInfo.CloudStatus == CloudStatusType.NotMigrated
                      || projectItem.ProjectInfo.CloudStatus == CloudStatusType.Upload
                      || projectItem.ProjectInfo.CloudStatus == CloudStatusType.NotRegistered
                      || projectItem.ProjectInfo.CloudStatus == CloudStatusType.Adopting
                      )
                  );
        }

        /// <summary>
        /// Opens the remove project dialog and updates the projectlist.
        /// </summary>
        /// <param name="projectItem">The current project item.</param>
        internal void DeleteProjectItemExecute( ProjectWelcomeWindowItem projectItem )
        {
            if( projectItem == null )
            {
                projectItem = SelectedProject;
            }

            if( projectItem != null )
            {
                InterActionProvider.DeleteProject( projectItem );
                UpdateProjectList();
            }
        }

        /// <summary>
        /// Defines the context command CanCommand
        /// </summary>
        /// <param name="projectItem">The current project item.</param>
        /// <returns>True if the command can be executed, otherwise False</returns>
        internal bool RemoveFromCloudProjectItemCanExecute( ProjectWelcomeWindowItem projectItem )
        {
            // Removal from the cloud needs a cloud link. Purely local NotMigrated projects are
            // excluded.
            return( projectItem != null &&
                    ( projectItem.ProjectInfo.CloudStatus == CloudStatusType.Online
                      || projectItem.ProjectInfo.CloudStatus == CloudStatusType.Upload || projectItem.ProjectInfo.CloudStatus == CloudStatusType.NotRegistered
                      || projectItem.ProjectInfo.CloudStatus == CloudStatusType.Adopting
                      )
                  );
        }

        /// <summary>
        /// Opens the remove project dialog and updates the projectlist.
        /// </summary>
        /// <param name="projectItem">The current project item.</param>
        internal void RemoveFromCloudProjectItemExecute( ProjectWelcomeWindowItem projectItem )
        {
            if( projectItem == null )
            {
                projectItem = SelectedProject;
            }

            if( projectItem != null )
            {
                InterActionProvider.RemoveFromCloudProject( projectItem );
                UpdateProjectList();
            }
        }
        
        internal bool InviteMembersToProjectItemCanExecute( ProjectWelcomeWindowItem projectItem )
        {
            // Inviting members needs both the network and a project that is linked to the cloud.
            return ( projectItem != null
                     && projectItem.IsOnline 
                     && ( projectItem.ProjectInfo.CloudStatus == CloudStatusType.Online 
                          || projectItem.ProjectInfo.CloudStatus == CloudStatusType.Upload || projectItem.ProjectInfo.CloudStatus == CloudStatusType.NotRegistered 
                          || projectItem.ProjectInfo.CloudStatus == CloudStatusType.Adopting ) );
        }

        internal async void UploadProjectItemExecute( ProjectWelcomeWindowItem projectItem, bool excludeMissingDocuments = false, bool openProject = false )
        {
            if( projectItem == null )
            {
                return;
            }

            var info = projectItem.ProjectInfo;

            // A project in recovery cannot be uploaded, and this is checked before any network
            // call.
            if( projectItem.IsProjectInRecovery )
            {
                UiService.Inform(UiStrings.Global__The_project_cannot_be_uploaded_because_it_is_in.UiString(),
                                 UiStrings.ProjectControl__Project_Recovery.UiString() );
                return;
            }

            // Must first get the cloud quota information.
            bool storageExceedsQuota = await CloudSyncHelper.CheckCloudStorageExceedsQuota();
            if( storageExceedsQuota )
            {
                UiService.Inform(UiStrings.Global__The_project_cannot_be_uploaded_because_you_have_exceeded.UiString(),
                                 UiStrings.Generic__Upload_to_Cloud.UiString() );
                return;
            }

            bool proceedWithUpload = true;

            // Only ask confirmation in the local case.
            if( info.CloudStatus == CloudStatusType.NotMigrated )
            {

                var comment = new MdXaml.MarkdownScrollViewer
                {
                    ClickAction = ClickAction.OpenBrowser,
                    VerticalScrollBarVisibility = ScrollBarVisibility.Auto, //needed for breaking the mdx overflow
                    Markdown = (string)UiStrings.Global__ATLASti_Project_Cloud_allows_you_to_share_this_project.UiString()
                };

                var caption = UiStrings.Global__Upload_project_to_cloud〳Question〵.UiString();
                var buttonsVm = new ButtonsViewModel( configuration: new ButtonsConfiguration
                                                     {
                                                         IsModal = true, ButtonsType = MessageButtons.OKCancel,
                                                         OKButtonContent = UiStrings.ProjectListControl__Upload.UiString(),
                                                         CancelButtonContent = UiStrings.Global__Cancel.UiString()
                                                     } );
                var dialog = AtlasDialog.ModalDialog( comment, caption, buttonsVm );

                proceedWithUpload = UiService.ShowDialog( dialog ).GetValueOrDefault( );
            }

            if( !proceedWithUpload )
            {
                // No upload
                return;
            }

            // Show the "Uploading" icon for the project.
            Session.LocalLibrary.UpdateCloudStatus( info, CloudStatusType.Uploading, info.CloudStatus, "" );

            // UpdateCloudStorageInfo is passed as a callback so the quota shown in the header
            // reflects the upload.
            var outcome = await CloudSyncHelper.UploadProjectAsync( Session, info, excludeMissingDocuments, UpdateCloudStorageInfo,
                                                                    null );
            
            if( outcome.IsError )
            {
                var caption = string.Format( (string)UiStrings.Global__Project_Upload_〳Hyphen〵_〳0〵.UiString(), info.Name ).UiString();
                UiService.Error( outcome.Message, caption );
                return;
            }
            else 
            {
                // The project is opened only after a successful upload and only when the caller
                // asked for it.
                if ( outcome.IsSuccess & openProject )
                {
                    Session.OpenProjectAsync( info.LibraryUuid, UiService, true );                    
                }
            }
        }

        /// <summary>
        /// Downloads the project from the cloud and optionally opens or merges it
        /// </summary>
        /// <param name="projectItem"></param>
        internal async void DownloadProjectItemExecute( ProjectWelcomeWindowItem projectItem, bool warning = false, bool openProject = false  )
        {
            if( projectItem == null )
            {
                return;
            }

            var info = projectItem.ProjectInfo;
            // The status is captured before UpdateCloudStatus sets it to Downloading. The snapshot
            // decision below must see the status the item had when the command started.
            var cloudStatus = info.CloudStatus;

            bool proceedDownload = true;
            if( warning )
            {
                // A missing cloud timestamp is turned into DateTime.MinValue, which here means
                // "unknown" and triggers a metadata lookup in the cloud.
                DateTime cloudLastModified = info.CloudLastModified ?? DateTime.MinValue;
                if( cloudLastModified == DateTime.MinValue )
                {
                    // Checking if the comparison information is available in the cloud.
                    var cloudInfo = await CloudSyncHelper.ReadCloudProjectInfo(info.CloudId);
                    if( cloudInfo != null && !string.IsNullOrWhiteSpace( cloudInfo.Metadata["LastModified".NlsNeutral()]))
                    {
                        // On a parse failure TryParseExact sets the out value to
                        // DateTime.MinValue, so the dialog below still gets a date, only not a
                        // real one. The metadata value is read as UTC in the fixed
                        // "yyyy-MM-ddTHH:mm:ssZ" form.
                        DateTime.TryParseExact( cloudInfo.Metadata["LastModified".NlsNeutral()], "yyyy-MM-ddTHH:mm:ssZ".NlsNeutral(),
                                                CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal,
                                                out cloudLastModified );
                    }
                }


                var comment = string.Format( (string)UiStrings.Global__A_newer_version_of_this_project_is_available_in.UiString(),
                    info.LastModified == DateTime.MinValue ? info.Created : info.LastModified,  
                    cloudLastModified.ToLocalTime()
                    ).UiString();
                var caption = UiStrings.Global__Download_latest_project_version_from_cloud〳Question〵.UiString();

                var buttonsVm = new ButtonsViewModel( configuration: new ButtonsConfiguration
                {
                    IsModal = true, ButtonsType = MessageButtons.OKCancel,
                    OKButtonContent = UiStrings.MainWindow__Download.UiString(),
                    CancelButtonContent = UiStrings.Global__Cancel.UiString()
                } );
                var dialog = AtlasDialog.ModalDialog( comment, caption, buttonsVm );

                proceedDownload = UiService.ShowDialog( dialog ).GetValueOrDefault( );

            }

            if( !proceedDownload )
            {
                // No download
                return;
            }

            bool makeSnapshot = false;
            // A cloud-only project has no local copy to protect, so the download makes a snapshot
            // and skips the recovery check that applies to other states.
            if( cloudStatus == CloudStatusType.Online )
            {
                makeSnapshot = true;
            }
            else if( projectItem.IsProjectInRecovery )
            {
                UiService.Inform(UiStrings.Global__The_project_cannot_be_downloaded〳Period〵_The_version_of_the.UiString(),
                                 UiStrings.ProjectControl__Project_Recovery.UiString() );
                return;
            }

            // The previous status is passed along with Downloading, and the item shows the
            // downloading state before the transfer starts.
            Session.LocalLibrary.UpdateCloudStatus( info, CloudStatusType.Downloading, info.CloudStatus, "" );

            var outcome = await CloudSyncHelper.DownloadProjectAsync(Session, info, makeSnapshot);

            if( outcome.IsError )
            {
                var caption = string.Format( (string)UiStrings.Global__Project_Download_〳Hyphen〵_〳0〵.UiString(), info.Name ).UiString();
                UiService.Error( outcome.Message, caption );
                return;
            }
            else if( outcome.IsSuccess )
            {
                // After a successful download in the merge workflow, the project is merged into
                // the current project session instead of being opened.
                if( openProject )
                {
                    if (IsUsedInProjectMerge)
                    {
                        MergeProjectItemExecute(projectItem, ProjectSession);
                    }
                    else
                    {
                        Session.OpenProjectAsync( info.LibraryUuid, UiService, true );
                    }
                }
            }
            else if( ProjectSelected != null )
            {
                ProjectSelected();
            }

            InterActionProvider.CloseBackstage();
        }

        internal void MergeProjectItemExecute( ProjectWelcomeWindowItem projectItem, ProjectUiSession session )
        {
            // The imported project is held in a temporary read-only session. It is disposed when
            // this block ends, after the result windows have received its id and name.
            using( var dupSession = LoadProject( projectItem.ProjectInfo ) )
            {
                // A null session means the library could not be loaded or the password check was
                // refused. In both cases nothing is merged.
                if( !( dupSession is null ) )
                {
                    IEnumerable<MergeConflict> conflicts = new List<MergeConflict>();
                    var action = new CollectProjectMergeConflictsAction( session, dupSession );
                    // Conflicts are collected inside the work unit so progress is shown. If the
                    // work unit does not run the action, the empty list stays in place.
                    UiService.ExecuteWorkTransactionless( false, UiStrings.Global__Collect_Merge_Conflicts.UiString(), wu =>
                    {
                        action.Client = wu.AsyncClient;
                        conflicts = action.Execute( wu );
                        return WorkUnit.WorkOutcome.Success;
                    } );
                    Guid importProjectId = dupSession.CurrentLibrary.Uuid;
                    var importProjectName = dupSession.Project.Name;

                    InterActionProvider.CloseBackstage();
                    OpenResultWindows( conflicts, session, importProjectId, importProjectName );
                }
            }
        }

        /// <summary>
        /// Load project that must be ReadOnly
        /// </summary>
        ProjectSession LoadProject( ProjectInfo import )
        {
            var projectLibrary = LoadProjectLibraryAction.LoadForRead( import.LibraryUuid, Session );
            if( projectLibrary == null )
            {
                return null;
            }

            // A password-protected library is only opened after the user passes the password
            // check.
            if( !ProjectListControl.CheckPassword( UiService, PasswordInfo.For( projectLibrary ) ) )
            {
                projectLibrary.Dispose();
                return null;
            }

            return Session.CreateProjectSession( projectLibrary );
        }

        private void OpenResultWindows( IEnumerable<MergeConflict> conflicts, ProjectUiSession masterSession, Guid importLibraryId, string importProjectName )
        {
            DuplicateProjectLibraryAction duplicateAction = null;
            // The master project is snapshotted before the merge only when IsSnapshotChanged is
            // set. If the snapshot action fails validation, it is dropped and the merge runs
            // without a snapshot.
            if( IsSnapshotChanged )
            {
                duplicateAction = new DuplicateProjectLibraryAction( masterSession, false );
                duplicateAction.DuplicateReason = DuplicateReason.ProjectSnapshot;
                duplicateAction.NewProjectName = String.Format( UiStrings.Global__〳0〵_〳ParenOpen〵Snapshot_〳1〳Colon〵yyyy〳Hyphen〵M〳Hyphen〵d_HH〳Colon〵mm〳Colon〵ss〵〳ParenClose〵,
                                                                masterSession.Project.Name,
                                                                DateTime.Now );

                if( !duplicateAction.IsValid() )
                {
                    duplicateAction = null;
                }
            }

            OpenMergeConflictControlService.Execute( masterSession, new OpenMergeConflictControlService.Parameters()
            {
                Caption = UiStrings.Global__Project_Merge.UiString(),
                IconPath = "UI/Entities/Project".NlsNeutral(),
                Floating = true,
                DuplicateAction = duplicateAction,
                ImportLibraryId = importLibraryId,
                ImportProjectName = importProjectName,
                Conflicts = conflicts
            } );
        }


        /// <summary>
        /// Gets or sets the help link command.
        /// </summary>
        public GenericCommand<object[]> HelpLinkExecuteCommand
        {
            get { return (GenericCommand<object[]>)GetValue( HelpLinkExecuteCommandProperty ); }
            set { SetValue( HelpLinkExecuteCommandProperty, value ); }
        }

        /// <summary>
        /// Shows the requested help link
        /// </summary>
        /// <param name="parameters"></param>
        protected void EmptyStatesHelp_Execute( object[] parameters )
        {
            HelpIdHelper.PerformRequestHelpWith( parameters, ( mainTopic, subTopic ) => ContextHelpHelper.RequestHelp( Session, mainTopic, subTopic ) );
        }
        #endregion

        #region "Private Methods - Event Handling"

        private bool IsSessionActive => Session != null && Session.State == SessionState.Active;

        private void Search( object sender, RoutedEventArgs e )
        {
            SearchControl searchControl = sender as SearchControl;
            // The list is rebuilt only when the text actually changed, so repeated Search events
            // with the same text cost nothing.
            if( searchControl != null &&
                searchControl.Text != SearchTerm )
            {
                SearchTerm = searchControl.Text;
                UpdateProjectList();
            }
        }

        /// <summary>
        /// Dispatches property changes of ProjectInfo to the UI thread
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProjectInfo_PropertyChanged( object sender, PropertyChangedEventArgs e )
        {
            // ProjectInfo changes can be raised off the UI thread. Invoke blocks the raising
            // thread until the list has been updated.
            Dispatcher.Invoke( () => ProjectInfo_PropertyChanged( e.PropertyName ) );
        }

        /// <summary>
        /// Checks changes that effect the project item's position
        /// </summary>
        /// <param name="propertyName"></param>
        private void ProjectInfo_PropertyChanged( string propertyName )
        {
            // Of all ProjectInfo changes, only archiving changes an item's place in the list, so
            // only that change rebuilds it.
            if( propertyName == "IsArchived" )
            {
                UpdateProjectList();
            }
        }

        #endregion

        #region "Project Info Management"

        /// <summary>
        /// Invokes add or remove
        /// Synchronized to UI thread
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void LocalLibrary_ProjectInfoRepositoryChanged( object sender, NotifyCollectionChangedEventArgs e )
        {
            // Repository changes can arrive on any thread. The worker is queued on the UI thread
            // because it changes AllProjects and the bound Projects list.
            await Dispatcher.InvokeAsync( ( () => ProjectInfoRepositoryChangedWorker( e ) ) ); 
        }

        /// <summary>
        /// All projects created for the passed infos
        /// </summary>
        private async Task ReadProjectItemsAsync()
        {
            // read infos on background thread - possibly longer duration
            var allInfos = new List<ProjectInfo>();
            // Reading the repository can take time, so it runs on a thread-pool thread. After the
            // await, the items are created and hooked on the calling thread.
            await Task.Run( ( ) =>
            {
                // When the session is not active, allInfos stays empty and the list below ends up
                // empty.
                if( !IsSessionActive )
                {
                    return;
                }

                // just in case ( this method will be called due to pending task )
                if( AllProjects != null )
                {
                    // clear PropertyChanged hooks
                    foreach( ProjectWelcomeWindowItem item in AllProjects )
                    {
                        // Handlers from the previous read are detached before new ones are
                        // attached. Without this, a Reset would leave each ProjectInfo with
                        // duplicate handlers and duplicate list rebuilds.
                        item.ProjectInfo.PropertyChanged -= ProjectInfo_PropertyChanged;
                    }
                }

                if( Session.LocalLibrary != null )
                {
                    // Include the projects marked as archived in the list in order to get saved credential data.
                    allInfos = Session.LocalLibrary.ProjectInfos.ToList( );
                }
            } );

            // Archived projects are included so that their saved credential data stays available.
            AllProjects = allInfos.Select(
                ( pi ) => CreateWelcomeWindowItem( pi ) ).ToList();


            // add PropertyChanged event to relevant value(s)
            foreach( ProjectWelcomeWindowItem item in AllProjects )
            {
                item.ProjectInfo.PropertyChanged += ProjectInfo_PropertyChanged;
            }

            UpdateProjectList();
        }

        /// <summary>
        /// The cloud is queried here in order to replace ( overwrite ) local information
        /// After this method the cloud projects will be displayed including
        /// maybe previously not available projects
        /// </summary>
        public async Task ReadCloudProjectItemsAsync()
        {
            //to acquire all project and quota info to be displayed in the header of the project list
            await CloudSyncHelper.ListProjectsAsync(Session, UiService, UpdateCloudStorageInfo);
        }

        /// <summary>
        /// Updates the <see cref="CloudStorageInfo"/> on the UI thread
        /// </summary>
        public void UpdateCloudStorageInfo( ulong usedBytes, ulong availableBytes )
        {
            string[] sizeSuffixes = { "bytes".NlsNeutral(), "KB".NlsNeutral(), "MB".NlsNeutral(), "GB".NlsNeutral(), "TB".NlsNeutral() };

            // A zero byte count gives Math.Log of negative infinity, which Math.Max clamps to
            // magnitude 0, so an empty quota shows in bytes. For example, 5,368,709,120 bytes
            // gives a base-1024 log of about 3.2, so magnitude 3 picks "GB" and the shown value is
            // 5.
            int magUsed = (int)Math.Max( 0, Math.Log( usedBytes, 1024 ) );
            // Math.Round with no mode rounds midpoints to even. For example, 1,610,612,736 bytes
            // is 1.5 GB and shows as 2 GB, while 2.5 GB would show as 2 GB.
            double adjustedSizeUsed = Math.Round( usedBytes / Math.Pow( 1024, magUsed ), 0 ); // Here we're adjusting to the appropriate unit (kb, mb etc.) for display.

            int magAvailable = (int)Math.Max( 0, Math.Log( availableBytes, 1024 ) );
            double adjustedSizeAvailabe = Math.Round( availableBytes / Math.Pow( 1024, magAvailable ), 0 );

            // This callback can be reached from the cloud listing and upload helpers, so the bound
            // property is only written through the dispatcher, at background priority.
            Dispatcher.InvokeAsync( ( ) => CloudStorageInfo = (UiString)string.Format( (string)UiStrings.ProjectListViewModel__〳0〵_〳1〵_used_of_〳2〵_〳3〵.UiString(),
                                                                                 adjustedSizeUsed, sizeSuffixes[magUsed],
                                                                                 adjustedSizeAvailabe, sizeSuffixes[magAvailable] )
                , DispatcherPriority.Background );
        }

        /// <summary>
        /// Called by NetworkMonitor when NetworkState is changed,
        /// the ItemList is changed or Projects are selected
        /// </summary>
        public void UpdateOnlineMode()
        {
            bool isOnline = RENVETIX.ElsaTia.Common.NetworkStatus.NetworkStatus.IsNetWorkAvailable();
            // Separator entries are skipped. The network state is read once and applied to every
            // item.
            foreach( var item in Projects.Where( (m) => m is ProjectWelcomeWindowItem ) )
            {
                ((ProjectWelcomeWindowItem)item).IsOnline = isOnline;
            }
        }

        /// <summary>
        /// Create or remove from list
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private async Task ProjectInfoRepositoryChangedWorker( NotifyCollectionChangedEventArgs e )
        {
            switch( e.Action )
            {
                // Add and Remove are handled per item. Reset discards everything and reads the
                // whole repository again.
                case NotifyCollectionChangedAction.Add:
                    {
                        foreach(object obj in e.NewItems )
                        {
                            ProjectInfo info = obj as ProjectInfo;
                            if( info != null )
                            {
                                AddToLists( info );
                            }
                        }
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    {
                        foreach( object obj in e.OldItems )
                        {
                            ProjectInfo info = obj as ProjectInfo;
                            if( info != null )
                            {
                                RemoveFromLists( info );
                            }
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    {
                        await ReadProjectItemsAsync();
                    }

                    break;
            }
        }

        #endregion

        #region "Public Methods"

        /// <summary>
        /// Called when parent Width changed
        /// </summary>
        /// <param name="size"></param>
        public void SizeChanged( Size size )
        {
            // Only the stored size is updated here. The list is not rebuilt.
            this.ActualWidth = size.Width;
            this.ActualHeight = size.Height;
        }

        #endregion

        #region "Data Operations"

        /// <summary>
        /// Update all project information. Call specific methods for add, remove and reset to
        /// handle new content
        /// </summary>
        private void UpdateProjectList()
        {
            // short circuit on null or empty
            if( AllProjects == null ||
                !AllProjects.Any() )
            {
                // A new empty list is assigned instead of clearing the old one, so the dependency
                // property reports a change and the view empties.
                Projects = new List<IWelcomeWindowItem>();
                return;
            }

            List<ProjectWelcomeWindowItem> filterResult = AllProjects;
            if( !String.IsNullOrEmpty( SearchTerm ) )
            {
                // The search is a culture-aware, case-insensitive substring match on the title. An
                // empty search term shows all projects.
                filterResult = filterResult.Where( m => m.Title.Value.IndexOf( SearchTerm, StringComparison.CurrentCultureIgnoreCase ) != -1 ).ToList();
            }

            // list the complete list
            List<IWelcomeWindowItem> projects = new List<IWelcomeWindowItem>();

            // pinned first

            var pinned = filterResult.Where( ( i ) => i.IsPinned ).ToList();
            // Pinned projects always come first, each group sorted by the current sort type.
            foreach( ProjectWelcomeWindowItem sorted in SortProjects( pinned ) )
            {
                projects.Add( sorted );
            }

            // calculate others
            filterResult = filterResult
                .Except( pinned ).ToList();

            // separator if necessary
            if( projects.Any() && filterResult.Any() )
            {
                projects.Add( new WelcomeWindowProjectSeparator() );
            }

            //then add not pinned
            foreach( ProjectWelcomeWindowItem sorted in SortProjects( filterResult ) )
            {
                projects.Add( sorted );
            }

            // newly created list
            Projects = projects;

            // This runs after Projects is replaced because it sets the online flag on the items of
            // the new list.
            UpdateOnlineMode();
        }

        /// <summary>
        /// Create an item as wrapper for the passed ProjectInfo
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private ProjectWelcomeWindowItem CreateWelcomeWindowItem( ProjectInfo info )
        {
            // Items are created only for an active session. Otherwise null is returned.
            if( Session.State != SessionState.Active )
            {
                return null;
            }

            // The open flag is computed once when the item is created.
            bool isopen = IsProjectOpen( info );
            return new ProjectWelcomeWindowItem( Session, info, isopen, IsUsedInProjectMerge );
        }

        /// <summary>
        /// Add a new ProjectInfo
        /// </summary>
        /// <param name="info"></param>
        private void AddToLists( ProjectInfo info )
        {
            // ProjectInfo references are compared, so a repeated Add for the same info creates no
            // second item.
            ProjectWelcomeWindowItem item =
                    AllProjects.FirstOrDefault( ( e ) => e.ProjectInfo == info );

            if( item != null )
            { // already available
                return;
            }

            // create new item
            item = CreateWelcomeWindowItem( info );

            // first add to ALL
            AllProjects.Add( item );

            // now update
            UpdateProjectList();

            // The handler is attached only after the item is in the list, and it is attached once
            // per added info.
            info.PropertyChanged += ProjectInfo_PropertyChanged;
        }

        /// <summary>
        /// Remove info from both the ALL and PROJECTS list
        /// </summary>
        /// <param name="info"></param>
        private void RemoveFromLists( ProjectInfo info )
        {
            // The handler is detached even when no matching item exists, so a stale subscription
            // never survives a remove.
            info.PropertyChanged -= ProjectInfo_PropertyChanged;

            ProjectWelcomeWindowItem item =
                AllProjects.Cast<ProjectWelcomeWindowItem>().FirstOrDefault( ( e ) => e.ProjectInfo == info );

            if( item == null )
            { // no item to remove - should be update or NULL
                return;
            }

            // remove from list
            AllProjects.Remove( item );

            // remove from VIEW
            UpdateProjectList();
        }

        List<ProjectWelcomeWindowItem> SortProjects( IEnumerable<ProjectWelcomeWindowItem> items )
        {
            List<ProjectWelcomeWindowItem> sortedProjects = items.ToList();
            // Date sorts put the newest first. A sort type not listed here keeps the input order.
            switch( SelectedSortType )
            {
                case WelcomeControlSortType.Created:
                    sortedProjects = items.OrderByDescending( ( i ) => i.Created ).ToList();
                    break;
                case WelcomeControlSortType.LastModified:
                    sortedProjects = items.OrderByDescending( i => i.LastModified ).ToList();
                    break;
                case WelcomeControlSortType.LastUsed:
                    sortedProjects = items.OrderByDescending( ( i ) => i.LastOpened ).ToList();
                    break;
                case WelcomeControlSortType.Name:
                    sortedProjects = items.OrderBy( ( i ) => i.Title ).ToList();
                    break;
            }

            return sortedProjects;
        }

        /// <summary>
        /// Replicates 'IsCurrentProject' property in WelcomeWindowItem
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private bool IsProjectOpen( ProjectInfo info )
        {
            // Without a session, no project counts as open.
            if( Session == null )
            {
                return false;
            }

            // A project counts as open when any project session holds a library with the same id.
            return Session.ProjectSessions.Any(
                ps => ps.Project != null &&
                      ps.Project.Library.Uuid == info.LibraryUuid );
        }

        #endregion

        /// <summary>
        /// Notify when a property values has changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged( string propertyName )
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if( handler != null )
            {
                handler( this, new PropertyChangedEventArgs( propertyName ) );
            }
        }
    }
}
