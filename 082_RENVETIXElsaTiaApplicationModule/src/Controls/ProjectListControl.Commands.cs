/*
 * Backs a WPF list of projects with command, keyboard and mouse handlers that mostly forward to
 * ProjectListViewModel, while the password, rename, local-delete and cloud-removal dialogs are
 * built and shown here. The control is wired either through the Session dependency property or
 * through SetSetupProjectList. The Session change callback copies the UI service and sessions into
 * the view model and builds the list. SetSetupProjectList sets the same services without a project
 * session. A shared IsProjectOpening flag keeps the open paths from starting a second open while
 * one is still inside its synchronous call, and item width follows the control's size through a
 * SizeChanged handler.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.Security;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using AtlasDialog = RENVETIX.ElsaTia.UI.Controls.AtlasDialog;
using RENVETIX.ElsaTia.Common.Telemetry;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    public partial class ProjectListControl : UserControl, IProjectControlInteactionProvider
    {
        /// <summary>
        /// Filled in by SessionChanged or SetSetupProjectList; the dialog and error methods below
        /// read it, so they rely on one of those having run first.
        /// </summary>
        private IUiService UiService;
        /// <summary>
        /// Same lifetime as UiService; used to find open project sessions, build delete and rename
        /// actions and reach the local library.
        /// </summary>
        private ApplicationUiSession ApplicationSession;
        /// <summary>
        /// Asks for the password of a protected project and returns whether the user supplied a
        /// valid one; an empty password passes without any dialog.
        /// </summary>
        internal static bool CheckPassword(IUiService uiService, PasswordInfo passwordInfo)
        {
            if (passwordInfo.IsPasswordEmpty)
                return true;

            {
                var buttons = new ButtonsViewModel(new ButtonsConfiguration()
                {
                    IsModal = true,
                    ButtonsType = MessageButtons.OKCancel,
                    OKButtonContent = UiStrings.Global__OK.UiString(),
                    CancelButtonContent = UiStrings.Global__Cancel.UiString()
                });

                var title = UiStrings.Global__Enter_Password.UiString();
                var description = UiStrings.Global__This_project_is_protected_by_a_password〳Period〵_Enter_the.UiString();
                // The validator handed to the dialog maps a valid password to UiString.Null and
                // any other entry to the incorrect-password message.
                var passwordDialog = new EnterPasswordDialog((pass) => passwordInfo.IsPasswordValid(pass) ? UiString.Null : UiStrings.Global__Incorrect_password.UiString());
                var dialog = AtlasDialog.ModalDialog(passwordDialog, title, description, buttons);
                // A null dialog result returns false without checking the password.
                if (uiService.ShowDialog(dialog) is null)
                    return false;

                // Any non-null result still re-checks the typed password, so true comes back only
                // when passwordInfo accepts it.
                return passwordInfo.IsPasswordValid(passwordDialog.Password);
            }
        }
        /// <summary>
        /// The view model and DataContext are set before InitializeComponent so XAML bindings
        /// resolve against the view model from the start; the search command is registered
        /// afterwards because SearchControl is only assigned by InitializeComponent.
        /// </summary>
        public ProjectListControl()
        {
            this.ViewModel = new ProjectListViewModel(this);
            this.DataContext = this.ViewModel;
            InitializeComponent();
            ViewModel.RegisterSearchCommand(SearchControl);
        }
        /// <summary>
        /// Unregisters the search control from the view model and removes one SizeChanged
        /// subscription of the kind added by SessionChanged or SetSetupProjectList.
        /// </summary>
        public void UnLoaded()
        {
            ViewModel.UnLoaded(SearchControl);
            this.SizeChanged -= ProjectListControl_SizeChanged;
        }
        /// <summary>
        /// Setting this property is the main way to wire the control; its change callback copies
        /// the session's services into the view model and builds the list.
        /// </summary>
        public ProjectUiSession Session
        {
            get { return (ProjectUiSession)GetValue(SessionProperty); }
            set { SetValue(SessionProperty, value); }
        }

        [NlsSuppressMessage("WpfAnalyzers.DependencyProperty", "WPF0007:Mismatched Owner Type in Register call")]
        public static readonly DependencyProperty SessionProperty =
            DependencyProperty.Register("Session", typeof(ProjectUiSession), typeof(ProjectListControl), new PropertyMetadata(null, SessionChanged));

        /// <summary>
        /// Static change callback required by the dependency property; it ignores objects that are
        /// not a ProjectListControl and forwards to the instance method.
        /// </summary>
        private static void SessionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not ProjectListControl welcomeWindow)
                return;
            welcomeWindow.SessionChanged();
        }

        /// <summary>
        /// Runs when Session is given a new value.
        /// </summary>
        private void SessionChanged()
        {
            // The main window is cast to IUiServiceHost to obtain the UI service that this control
            // and the view model then share.
            var uiServiceHost = (IUiServiceHost)this.Session.MainWindow;
            this.UiService = uiServiceHost?.UiService;
            this.ApplicationSession = this.Session.ApplicationUiSession;
            this.ViewModel.ProjectSession = this.Session;
            this.ViewModel.Session = this.ApplicationSession;
            this.ViewModel.UiService = this.UiService;

            // The sort type is stored in the application setting as an integer and cast back to
            // WelcomeControlSortType; when nothing is stored, LastUsed is used.
            if (this.ApplicationSession.HasSetting(CachedSortType))
            {
                var sortOption = this.ApplicationSession.GetSetting(CachedSortType);
                ViewModel.SelectedSortType = (WelcomeControlSortType)sortOption;
            }
            else
                ViewModel.SelectedSortType = WelcomeControlSortType.LastUsed;

            // SetupProjectList runs last, after the view model has its sessions, UI service and
            // sort type.
            this.SizeChanged += ProjectListControl_SizeChanged;
            this.ViewModel.SetupProjectList();
        }

        /// <summary>
        /// When true, the open command and double-click merge the chosen item into the current
        /// Session instead of opening it.
        /// </summary>
        public bool IsUsedInProjectMerge
        {
            get { return (bool)GetValue(IsUsedInProjectMergeProperty); }
            set { SetValue(IsUsedInProjectMergeProperty, value); }
        }

        [NlsSuppressMessage("WpfAnalyzers.DependencyProperty", "WPF0007:Mismatched Owner Type in Register call")]
        public static readonly DependencyProperty IsUsedInProjectMergeProperty =
    DependencyProperty.Register("IsUsedInProjectMerge", typeof(bool), typeof(ProjectListControl), new PropertyMetadata(false, IsUsedInProjectMerge_Changed));

        /// <summary>
        /// Change callback that forwards to the instance method below.
        /// </summary>
        private static void IsUsedInProjectMerge_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ProjectListControl)d).IsUsedInProjectMerge_Changed();
        }

        /// <summary>
        /// Mirrors the flag into the view model; the null check skips this while no view model
        /// exists.
        /// </summary>
        private void IsUsedInProjectMerge_Changed()
        {
            if (ViewModel == null)
                return;

            ViewModel.IsUsedInProjectMerge = this.IsUsedInProjectMerge;
        }

        /// <summary>
        /// Application setting keyed by a fixed Guid that holds the chosen sort type as an integer;
        /// SessionChanged reads it back.
        /// </summary>
        public static readonly ApplicationSetting<int> CachedSortType = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid(StringExtensions.NlsNeutral("{9BDE8E2C-0868-4E6C-AE95-1C12CAE06579}")), 3));

        /// <summary>
        /// Every CanExecute handler here follows this pattern: false without a view model,
        /// otherwise the view model decides for the parameter. The parameter is null when it is not
        /// a ProjectWelcomeWindowItem.
        /// </summary>
        private void PinItem_CanExecute(Object sender, CanExecuteRoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = ViewModel.PinItemCanExecute(e.Parameter as ProjectWelcomeWindowItem);
        }

        private void PinItem_Executed(Object sender, ExecutedRoutedEventArgs e)
        {
            if (ViewModel is not null)
                ViewModel.PinItemExecute(e.Parameter as ProjectWelcomeWindowItem);

            // Marked handled even when no view model exists, so the command does not route
            // further.
            e.Handled = true;
        }
        private void UnpinItem_CanExecute(Object sender, CanExecuteRoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = ViewModel.UnpinItemCanExecute(e.Parameter as ProjectWelcomeWindowItem);
        }

        private void UnpinItem_Executed(Object sender, ExecutedRoutedEventArgs e)
        {
            if (ViewModel is not null)
                ViewModel.UnpinItemExecute(e.Parameter as ProjectWelcomeWindowItem);

            e.Handled = true;
        }
        /// <summary>
        /// Checked and set by the open command, double-click, Enter and Space, so a second open
        /// request arriving during one of those calls is ignored.
        /// </summary>
        private bool IsProjectOpening = false;

        private void OpenProjectAsync_CanExecute(Object sender, CanExecuteRoutedEventArgs e)
        {
            if (ViewModel is null)
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = ViewModel.OpenProjectItemCanExecute(e.Parameter as ProjectWelcomeWindowItem);
        }

        private void OpenProjectAsync_Execute(Object sender, ExecutedRoutedEventArgs e)
        {
            if (ViewModel != null)
            {
                if (this.IsProjectOpening)
                    return;

                // The flag is cleared in finally, so an exception or the early return below cannot
                // leave the list unable to open projects.
                this.IsProjectOpening = true;
                try
                {
                    var projectItem = e.Parameter as ProjectWelcomeWindowItem;

                    // Cloud-only items are downloaded with openProject: true, and the method
                    // returns before the merge or open branch.
                    if (projectItem.ProjectInfo.CloudStatus == CloudStatusType.CloudCopyOnly)
                    {
                        this.ViewModel.DownloadProjectItemExecute(projectItem, warning: false, openProject: true);
                        return;
                    }

                    // In merge mode the item is merged into this control's Session; otherwise it
                    // is opened.
                    if (this.IsUsedInProjectMerge)
                        ViewModel.MergeProjectItemExecute(projectItem, Session);
                    else
                        ViewModel.OpenProjectItemExecute(projectItem);
                }
                finally
                {
                    this.IsProjectOpening = false;
                }
            }
        }

        private void RenameProject_CanExecute(Object sender, CanExecuteRoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = ViewModel.RenameProjectCanExecute(e.Parameter as ProjectWelcomeWindowItem);
        }

        private void RenameProject_Execute(Object sender, ExecutedRoutedEventArgs e)
        {
            if (ViewModel is not null)
                ViewModel.RenameProjectItemExecute(e.Parameter as ProjectWelcomeWindowItem);
        }

        private void DuplicateProject_CanExecute(Object sender, CanExecuteRoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = ViewModel.DuplicateProjectCanExecute(e.Parameter as ProjectWelcomeWindowItem);
        }

        private void DuplicateProject_Execute(Object sender, ExecutedRoutedEventArgs e)
        {
            if (ViewModel is not null)
                ViewModel.DuplicateProjectItemExecute(e.Parameter as ProjectWelcomeWindowItem);
        }

        private void DeleteProject_CanExecute(Object sender, CanExecuteRoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = ViewModel.DeleteProjectItemCanExecute(e.Parameter as ProjectWelcomeWindowItem);
        }

        private void DeleteProject_Execute(Object sender, ExecutedRoutedEventArgs e)
        {
            if (ViewModel is not null)
                ViewModel.DeleteProjectItemExecute(e.Parameter as ProjectWelcomeWindowItem);
        }

        private void RemoveFromCloudProject_CanExecute(Object sender, CanExecuteRoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = ViewModel.RemoveFromCloudProjectItemCanExecute(e.Parameter as ProjectWelcomeWindowItem);
        }

        private void RemoveFromCloudProject_Execute(Object sender, ExecutedRoutedEventArgs e)
        {
            if (ViewModel is not null)
                ViewModel.RemoveFromCloudProjectItemExecute(e.Parameter as ProjectWelcomeWindowItem);
        }

        private void UploadProject_Execute(Object sender, ExecutedRoutedEventArgs e)
        {
            // Uploads the item, keeping missing documents in scope, and leaves the project closed
            // afterwards.
            if (ViewModel is not null)
                ViewModel.UploadProjectItemExecute(e.Parameter as ProjectWelcomeWindowItem, excludeMissingDocuments: false, openProject: false);
        }

        private void DownloadProject_Execute(Object sender, ExecutedRoutedEventArgs e)
        {
            // Unlike the open command's cloud-only path, this download leaves the project closed.
            if (ViewModel != null)
                ViewModel.DownloadProjectItemExecute(e.Parameter as ProjectWelcomeWindowItem, warning: false, openProject: false);
        }

        /// <summary>
        /// Re-reads the cloud project items; because the handler is async void, the command returns
        /// before the refresh finishes.
        /// </summary>
        private async void RefreshProjectList_Execute(Object sender, ExecutedRoutedEventArgs e)
        {
            if (ViewModel is not null)
                await ViewModel.ReadCloudProjectItemsAsync();
        }

        /// <summary>
        /// Public form of the refresh for callers outside the control; it also returns before the
        /// read completes.
        /// </summary>
        public async void RefreshProjectList()
        {
            if (ViewModel is not null)
                await ViewModel.ReadCloudProjectItemsAsync();
        }

        /// <summary>
        /// Opens the context menu of the element the command came from, anchored to that element;
        /// elements without a context menu are ignored.
        /// </summary>
        private void OpenContextMenu_Execute(Object sender, ExecutedRoutedEventArgs e)
        {
            FrameworkElement source = e.OriginalSource as FrameworkElement;
            if (source is not null && source.ContextMenu is not null)
            {
                source.ContextMenu.PlacementTarget = source;
                source.ContextMenu.IsOpen = true;
            }
        }

        private void InviteMembersToProject_CanExecute(Object sender, CanExecuteRoutedEventArgs e)
        {
            if (ViewModel == null)
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = ViewModel.InviteMembersToProjectItemCanExecute(e.Parameter as ProjectWelcomeWindowItem);
        }

        /// <summary>
        /// Unlike the other Execute handlers, this one does not go through the view model; it needs
        /// an item with ProjectInfo and shows the invite dialog with the control's UiService.
        /// </summary>
        private void InviteMembersToProject_Execute(Object sender, ExecutedRoutedEventArgs e)
        {
            var projectWelcomeWindowItem = e.Parameter as ProjectWelcomeWindowItem;
            if (projectWelcomeWindowItem is not null && projectWelcomeWindowItem.ProjectInfo is not null)
            {
                if (projectWelcomeWindowItem.IsProjectInRecovery == true)
                {
                    // Right now, we cannot share a project that is in recovery mode. 
                    UiService.Inform(UiStrings.Global__The_project_cannot_be_shared_because_it_is_in.UiString(), UiStrings.ProjectControl__Project_Recovery.UiString());
                    return;
                }
                InviteMemberToCloudProjectDialog.PromptForMemberEmails(this.UiService, projectWelcomeWindowItem.ProjectInfo);
            }
        }

        /// <summary>
        /// Alternative to setting Session that assigns the UI service, application session and sort
        /// type directly. It leaves the view model's ProjectSession unset and does not call
        /// SetupProjectList.
        /// </summary>
        public void SetSetupProjectList(IUiService service, ApplicationUiSession session, WelcomeControlSortType sortType)
        {
            this.UiService = service;
            this.ApplicationSession = session;
            this.ViewModel.Session = session;
            this.ViewModel.UiService = service;
            this.ViewModel.SelectedSortType = sortType;
            this.SizeChanged += ProjectListControl_SizeChanged;
        }

        /// <summary>
        /// Recomputes the item width on every size change.
        /// </summary>
        private void ProjectListControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            SetProjectItemWidth();
        }

        /// <summary>
        /// Holds the last computed width before the fallback, so it can be zero or negative while
        /// the list has not been laid out.
        /// </summary>
        public int MaxColumnWidth { get; set; }

        /// <summary>
        /// Example: a scroll viewer 600.4 wide rounds to 600 and gives 596 after the 4 for the
        /// border. Before layout, ActualWidth is 0, giving -4, and the item width falls back to
        /// 315. Math.Round rounds halves to even, so 600.5 also gives 600.
        /// </summary>
        public void SetProjectItemWidth()
        {
            int width = 0;
            width = (int)Math.Round(GetItemsContainer(ProjectItemList).ActualWidth) - 4; // Always subtract border
            this.MaxColumnWidth = width;
            if (width <= 0)
                width = 315;
            this.ViewModel.ProjectItemWidth = width;
        }

        /// <summary>
        /// Acts on the view model's selected project, not on the element that was clicked.
        /// </summary>
        private void ProjectItemList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (ViewModel == null)
                return;

            var projectItem = ViewModel.SelectedProject;
            if (projectItem == null)
                return;

            if (this.IsProjectOpening)
                return;

            this.IsProjectOpening = true;
            try
            {
                // In merge mode a valid item is merged, and an invalid cloud-only item is
                // downloaded and opened instead. An invalid item with any other status is left
                // alone.
                if (this.IsUsedInProjectMerge)
                {
                    if (projectItem.IsValid)
                        ViewModel.MergeProjectItemExecute(projectItem, Session);
                    // There are cases (such as a char being deleted from the database), where a local copy can be invalid.
                    // Here we need to download another copy of the project from the cloud.
                    else if (projectItem.ProjectInfo.CloudStatus == CloudStatusType.CloudCopyOnly)
                        ViewModel.DownloadProjectItemExecute(projectItem, warning: false, openProject: true);
                }
                else
                {
                    // Outside merge mode, items that cannot be opened are skipped, and cloud-only
                    // items are downloaded before opening.
                    if (projectItem.CanOpenProject == false)
                        return;

                    if (projectItem.ProjectInfo.CloudStatus == CloudStatusType.CloudCopyOnly)
                        ViewModel.DownloadProjectItemExecute(projectItem, warning: false, openProject: true);
                    else
                        ViewModel.OpenProjectItemExecute(projectItem);
                }
            }
            finally
            {
                this.IsProjectOpening = false;
            }
        }

        /// <summary>
        /// Handles navigation and shortcuts for the list that raised the event; only the keys in
        /// the switch are marked handled, and other keys are left unhandled.
        /// </summary>
        private void ProjectItemList_KeyDown(object sender, KeyEventArgs e)
        {
            ListBox listBox = e.Source as ListBox;
            if (listBox == null) return;
            int index = listBox.SelectedIndex;

            var projectItem = listBox.SelectedItem as ProjectWelcomeWindowItem;

            bool handled = false;

            switch (e.Key)
            {
                // Up skips a WelcomeWindowProjectSeparator. From index 3 with a separator at 2, Up
                // selects 1. From index 1 with a separator at 0, the selection stays put. The key
                // is marked handled even at the top of the list.
                case Key.Up:
                    if (index > 0)
                    {
                        if (listBox.Items[listBox.SelectedIndex - 1] is WelcomeWindowProjectSeparator)
                        {
                            if (index > 1)
                                listBox.SelectedIndex = listBox.SelectedIndex - 2;
                        }
                        else
                            listBox.SelectedIndex = listBox.SelectedIndex - 1;
                        listBox.ScrollIntoView(listBox.SelectedItem);
                    }
                    handled = true;
                    break;
                // Down mirrors Up: from index 1 with a separator at 2 it jumps to 3, provided an
                // item exists after the separator. With no selection the index is -1, so Down
                // selects item 0, or item 1 when item 0 is a separator.
                case Key.Down:
                    if (index < listBox.Items.Count - 1)
                    {
                        if (listBox.Items[listBox.SelectedIndex + 1] is WelcomeWindowProjectSeparator)
                        {
                            if (index < listBox.Items.Count - 2)
                                listBox.SelectedIndex = listBox.SelectedIndex + 2;
                        }
                        else
                            listBox.SelectedIndex = listBox.SelectedIndex + 1;
                        listBox.ScrollIntoView(listBox.SelectedItem);
                    }
                    handled = true;
                    break;
                // Enter and Space both open the selected item directly through
                // OpenProjectItemExecute, under the same IsProjectOpening guard as the other open
                // paths.
                case Key.Enter:
                    try
                    {
                        if (projectItem is not null && this.IsProjectOpening == false)
                        {
                            this.IsProjectOpening = true;
                            ViewModel.OpenProjectItemExecute(projectItem);
                        }
                    }
                    finally
                    {
                        this.IsProjectOpening = false;
                    }
                    handled = true;
                    break;
                case Key.Space:
                    try
                    {
                        if (projectItem is not null && this.IsProjectOpening == false)
                        {
                            this.IsProjectOpening = true;
                            ViewModel.OpenProjectItemExecute(projectItem);
                        }
                    }
                    finally
                    {
                        this.IsProjectOpening = false;
                    }
                    handled = true;
                    break;
                // F2 renames and Delete deletes the selected item through the view model, without
                // the opening guard.
                case Key.F2:
                    if (projectItem is not null)
                        ViewModel.RenameProjectItemExecute(projectItem);

                    handled = true;
                    break;
                case Key.Delete:
                    if (projectItem is not null)
                        ViewModel.DeleteProjectItemExecute(projectItem);

                    handled = true;
                    break;
            }

            e.Handled = handled;
        }

        /// <summary>
        /// Forwards to the view model when one exists.
        /// </summary>
        public void UpdateOnlineMode()
        {
            if (this.ViewModel is not null)
                this.ViewModel.UpdateOnlineMode();
        }

        /// <summary>
        /// Opens the project, or brings the main window of an already open session for the same
        /// library into view instead.
        /// </summary>
        public void OpenProject(ProjectWelcomeWindowItem projectItem)
        {
            var projectLibraryId = projectItem.ProjectInfo.LibraryUuid;
            // Matches on the session's current library Uuid; FirstOrDefault yields null when no
            // matching session is open.
            var session = this.ApplicationSession.ProjectUiSessions.FirstOrDefault(ses => ses.CurrentLibrary.Uuid.Equals(projectLibraryId));
            if (session is null)
            {
                // The Boolean allows the project recovery window to display if the project is corrupted. 
                // The only scenario we do not want the dialog to display is when we want to see when a new project is created.
                // We want to see a faster loading time.
                this.ApplicationSession.OpenProjectAsync(projectLibraryId, this.UiService, true);
            }
            else
            {
                session.MainWindow.EnsureVisible();
            }
        }

        /// <summary>
        /// Runs the rename only if the dialog returns true and the client still reports valid, then
        /// re-reads the list from the cloud.
        /// </summary>
        public async void RenameProject(ProjectWelcomeWindowItem projectItem)
        {
            var projectInfo = projectItem.ProjectInfo;
            var dialogClient = new RenameProjectRenameDialogClient(this.ApplicationSession, projectInfo);

            if (RenameDialog.Rename(this.UiService, dialogClient) is true)
            {
                if (dialogClient.IsValid == false)
                    return;

                dialogClient.Execute(UiService);
                if (ViewModel is not null)
                    await ViewModel.ReadCloudProjectItemsAsync();
            }
        }

        /// <summary>
        /// The warning text depends on the cloud status: LocalCopyOnly, InCloudButLocalIsNewer, or
        /// Sync and InCloudOnly. For any other status, such as CloudCopyOnly, info stays empty, no
        /// dialog appears and nothing is deleted.
        /// </summary>
        public void DeleteProject(ProjectWelcomeWindowItem projectItem)
        {
            var projectInfo = projectItem.ProjectInfo;

            UiString info = UiString.Null;
            var title = (UiStrings.Global__Delete_project_from_this_computer〳Question〵.UiString());

            if (projectInfo.CloudStatus == CloudStatusType.LocalCopyOnly)
            {
                info = UiStrings.Global__WARNING〳Exclamation〵_You_do_not_have_a_copy_of_this.UiString();
            }
            else if (projectInfo.CloudStatus == CloudStatusType.InCloudButLocalIsNewer)
            {
                info = UiStrings.Global__WARNING〳Exclamation〵_The_copy_of_this_project_in_the_cloud.UiString();
            }
            else if (projectInfo.CloudStatus == CloudStatusType.Sync || projectInfo.CloudStatus == CloudStatusType.InCloudOnly)
            {
                info = UiStrings.Global__You_will_still_have_a_copy_of_the_project.UiString();
            }

            if (string.IsNullOrEmpty(info) == false)
            {
                var textBlock = new System.Windows.Controls.TextBlock();
                textBlock.TextWrapping = TextWrapping.Wrap;

                textBlock.Text = info;

                var dialogButtons = new ButtonsViewModel(new ButtonsConfiguration()
                {
                    IsModal = true,
                    ButtonsType = MessageButtons.OKCancel,
                    OKButtonContent = UiStrings.Global__Delete.UiString(),
                    CancelButtonContent = UiStrings.Global__Cancel.UiString(),
                    DefaultButton = MessageResult.Cancel
                });

                var dialog = AtlasDialog.ModalDialog(textBlock, title, dialogButtons);

                if (UiService.ShowDialog(dialog) is true)
                    DeleteLocalCopy(projectInfo);
            }
        }

        /// <summary>
        /// Only the first validation error is reported. An open project gets its own message, any
        /// other error shows its default text, and in both cases nothing is deleted.
        /// </summary>
        private async void DeleteLocalCopy(ProjectInfo info)
        {
            var action = new DeleteProjectAction(info, ApplicationSession);
            var errors = action.GetValidationErrors().FirstOrDefault();

            if (errors is CannotDeleteOpenProjectError)
            {
                UiService.Error(UiStrings.ProjectListControl__ElsaTia_cannot_delete_an_open_project〳Period〵_Please_close_your.UiString(), UiStrings.Global__Cannot_Delete_Project.UiString());
                return;
            }
            else if (errors is not null)
            {
                UiService.Error(errors.DefaultErrorText, UiStrings.Global__Cannot_Delete_Project.UiString());
                return;
            }

            bool result = false;
            // The action runs inside a work unit, with its result captured through the closure;
            // the work unit reports Committed whether or not the action succeeded.
            UiService.ExecuteWorkTransactionless(false, UiStrings.ProjectListControl__Deleting_Project.UiString(), (wu) =>
            {
                wu.AsyncClient.StatusText = UiStrings.Global__Please_wait〳Ellipsis〵.UiString();
                result = action.Execute(wu);

                return WorkUnit.WorkOutcome.Committed;
            });

            // The cloud list is re-read only after a successful delete of a project with some
            // cloud presence; local-only projects skip the refresh.
            if (result is true && ViewModel is not null && info.CloudStatus != CloudStatusType.LocalCopyOnly)
                await ViewModel.ReadCloudProjectItemsAsync();
        }

        /// <summary>
        /// Mirrors DeleteProject for the cloud copy. For LocalCopyOnly or any status not listed,
        /// info stays empty, no dialog appears and nothing is removed.
        /// </summary>
        public void RemoveFromCloudProject(ProjectWelcomeWindowItem projectItem)
        {
            var projectInfo = projectItem.ProjectInfo;

            UiString info = UiString.Null;
            var title = (UiStrings.Global__Remove_project_from_cloud〳Question〵.UiString());

            if (projectInfo.CloudStatus == CloudStatusType.CloudCopyOnly)
            {
                info = UiStrings.Global__WARNING〳Exclamation〵_You_do_not_have_a_copy_of_this_project.UiString();
            }
            else if (projectInfo.CloudStatus == CloudStatusType.Sync)
            {
                info = UiStrings.Global__WARNING〳Exclamation〵_The_copy_of_this_project_on_your_computer.UiString();
            }
            else if (projectInfo.CloudStatus == CloudStatusType.InCloudButLocalIsNewer || projectInfo.CloudStatus == CloudStatusType.InCloudOnly)
            {
                info = UiStrings.Global__You_will_still_have_a_copy_of_the_project_on.UiString();
            }

            if (string.IsNullOrEmpty(info) == false)
            {
                var textBlock = new System.Windows.Controls.TextBlock();
                textBlock.TextWrapping = TextWrapping.Wrap;

                textBlock.Text = info;

                var dialogButtons = new ButtonsViewModel(new ButtonsConfiguration()
                {
                    IsModal = true,
                    ButtonsType = MessageButtons.OKCancel,
                    OKButtonContent = UiStrings.Global__Remove.UiString(),
                    CancelButtonContent = UiStrings.Global__Cancel.UiString(),
                    DefaultButton = MessageResult.Cancel
                });

                var dialog = AtlasDialog.ModalDialog(textBlock, title, dialogButtons);

                if (UiService.ShowDialog(dialog) is true)
                    DeleteCloudCopy(projectInfo);
            }
        }

        /// <summary>
        /// The cloud delete task is waited on with .Result inside the work unit; a null result is
        /// reported as a failure and stops before any local change.
        /// </summary>
        private void DeleteCloudCopy(ProjectInfo info)
        {
            Tuple<ulong, ulong> output = null;
            UiService.ExecuteWorkTransactionless(false, UiStrings.Generic__Remove_from_Cloud.UiString(), (wu) =>
            {
                wu.AsyncClient.StatusText = UiStrings.Global__Please_wait〳Ellipsis〵.UiString();
                output = CloudSyncHelper.DeleteProjectAsync(info).Result;
                return WorkUnit.WorkOutcome.Committed;
            });
            if (output is null)
            {
                UiService.Error(UiStrings.ProjectListControl__Failed_to_remove_project_from_cloud.UiString(), UiStrings.Generic__Remove_from_Cloud.UiString());
                return;
            }

            // The two values returned by the cloud delete are passed on unchanged to the view
            // model's storage figures.
            if(this.ViewModel is not null)
                this.ViewModel.UpdateCloudStorageInfo(output.Item1, output.Item2);

            // A cloud-only project has no local copy left, so its entry is removed from the local
            // library; otherwise the entry stays and is marked LocalCopyOnly.
            if (info.CloudStatus == CloudStatusType.CloudCopyOnly)
                this.ApplicationSession.LocalLibrary.DeleteProject(info);
            else
                this.ApplicationSession.LocalLibrary.UpdateCloudStatus(info, CloudStatusType.LocalCopyOnly, CloudStatusType.Unset, "");
        }

        /// <summary>
        /// Forwards to the archived dialog with this control's session and UI service.
        /// </summary>
        public void InformProjectArchived(ProjectInfo info)
        {
            ProjectArchivedDialog.InformProjectArchived(ApplicationSession, UiService, info);
        }

        public void InformProjectUnarchived(ProjectInfo info)
        {
            ProjectUnarchivedDialog.InformProjectUnarchived(ApplicationSession, UiService, info);
        }

        /// <summary>
        /// Looks up the named style from this control upward through its resource scopes;
        /// TryFindResource returns null when the key is not found.
        /// </summary>
        public object TryFindMarkupResource()
        {
            return TryFindResource(StringExtensions.NlsNeutral("MarkupFlowDocumentStyle"));
        }

        /// <summary>
        /// Selects the first item and focuses its container, or focuses the list itself when no
        /// container has been generated yet, as with an empty list.
        /// </summary>
        public void SetFocus()
        {
            Keyboard.ClearFocus();

            ProjectItemList.SelectedIndex = 0;
            var container = (ListBoxItem)ProjectItemList.ItemContainerGenerator.ContainerFromIndex(0);
            ProjectItemList.UpdateLayout();

            if (container is null)
            {
                ProjectItemList.Focus();

                Keyboard.Focus(ProjectItemList);
                FocusManager.SetFocusedElement(this, ProjectItemList);
            }
            else
            {
                container.Focus();

                Keyboard.Focus(container);
                FocusManager.SetFocusedElement(ProjectItemList, container);
            }
        }

        /// <summary>
        /// Closes the enclosing Fluent backstage when the control sits inside one; otherwise does
        /// nothing.
        /// </summary>
        public void CloseBackstage()
        {
            var backstage = GetBackstage();
            if (backstage is not null)
                backstage.IsOpen = false;
        }

        /// <summary>
        /// Returns the ScrollViewer that GetChildOfType finds in the list; SetProjectItemWidth
        /// sizes items from its ActualWidth.
        /// </summary>
        private ScrollViewer GetItemsContainer(ListBox projectList)
        {
            return projectList.GetChildOfType<ScrollViewer>();
        }

        /// <summary>
        /// Walks up the logical tree first and, if that finds nothing, the visual tree, starting at
        /// this control each time; returns null when neither path contains a Backstage.
        /// </summary>
        private Fluent.Backstage GetBackstage()
        {
            DependencyObject d = this;
            while (d is not null)
            {
                var backstage = d as Fluent.Backstage;
                if (backstage is not null)
                    return backstage;

                d = LogicalTreeHelper.GetParent(d);
            }

            d = this;
            while (d is not null)
            {
                var backstage = d as Fluent.Backstage;
                if (backstage is not null)
                    return backstage;

                d = VisualTreeHelper.GetParent(d);
            }

            return null;
        }
    }
}
