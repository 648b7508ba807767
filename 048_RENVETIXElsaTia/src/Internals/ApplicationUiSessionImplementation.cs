/*
 * Manages the application-level UI session: it opens projects, creates project UI sessions and
 * routes license notifications to a visible window. Opening runs in one of two ways. The
 * synchronous OpenProject overloads load the library on the calling thread. The asynchronous path
 * loads it inside a work dialog and finishes on that dialog's Succeeded event. Both paths meet in
 * InternalOpenProject, which asks for a password if the project needs one, builds the
 * ProjectControl and places it in the welcome window or in a new MainWindow. The WelcomeControl
 * field and the base WelcomeWindow are cleared together once a project takes over the welcome
 * window, and are set again by ReopenWelcomeWindow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Core.Diagnostics;
using RENVETIX.ElsaTia.Model.Core.Licensing;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Internals.Diagnostics;
using RENVETIX.ElsaTia.License;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.Security;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Internals;
using AtlasDialog = RENVETIX.ElsaTia.UI.Controls.AtlasDialog;
using ButtonsConfiguration = RENVETIX.ElsaTia.UI.Controls.ButtonsConfiguration;
using ButtonsViewModel = RENVETIX.ElsaTia.UI.Controls.ButtonsViewModel;

namespace RENVETIX.ElsaTia.Internals
{
    internal class ApplicationUiSessionImplementation : ApplicationUiSession
    {
        /// <summary>
        /// Kept alongside the base WelcomeWindow so the project path can save its position and swap
        /// its window contents; it is null once a project has replaced the welcome screen, until
        /// ReopenWelcomeWindow sets it again.
        /// </summary>
        private WelcomeControl WelcomeControl;

        public ApplicationUiSessionImplementation(
            string basePath,
            ILicenseService licenseService,
            ILicenseInformation license,
            IEnumerable<IBusinessPlugin> businessPlugins,
            IEnumerable<IUiPlugin> uiPlugins,
            WelcomeControl welcomeControl,
            App application)
            : base(basePath,
                licenseService,
                license,
                businessPlugins,
                uiPlugins,
                welcomeControl,
                application
            )
        {
            WelcomeControl = welcomeControl;
            // Subscribes for the session's lifetime so license events raised by the service reach
            // OnLicenseNotification below.
            licenseService.Notification += OnLicenseNotification;
        }
        internal ProjectUiSessionImplementation CreateProjectUiSession(
            ProjectLibrary library,
            User user,
            IMainWindow mainWindow,
            ProjectSessionStartupParameters startupParameters)
        {
            // Builds and wires a project UI session in a fixed order, and the startup timer
            // records each stage.
            startupParameters.StartupTimer.Enter(nameof(ApplicationUiSessionImplementation), nameof(CreateProjectUiSession));

            var session = new ProjectUiSessionImplementation(this, library, user, mainWindow);
            startupParameters.StartupTimer.Completed(nameof(ApplicationUiSessionImplementation), nameof(CreateProjectUiSession), nameof(ProjectUiSessionImplementation));

            // Runs before registration so the Restore check setting is already on the session when
            // initialization and the created notifications read it.
            CheckForRestore(library, session);

            // The session is registered with the base and added to the local list before either
            // initialization step, so both can find it among the open sessions.
            RegisterProjectSession(session);
            _ProjectUiSessions.Add(session);

            // The business-level initialization and notification come before their UI-level
            // counterparts.
            InitializeProjectSession(session, startupParameters);

            InitializeProjectUiSession(session, startupParameters);
            startupParameters.StartupTimer.Completed(nameof(ApplicationUiSessionImplementation), nameof(CreateProjectUiSession), nameof(InitializeProjectUiSession));

            OnProjectSessionCreated(session, startupParameters);

            OnProjectUiSessionCreated(session, startupParameters);
            startupParameters.StartupTimer.Completed(nameof(ApplicationUiSessionImplementation), nameof(CreateProjectUiSession), nameof(OnProjectUiSessionCreated));

            return session;
        }

        internal void OpenProjectAsync(ProjectInfo info, IUiService uiService)
        {
            // Ignores the request while another open is in progress, so a second click does not
            // start a parallel load.
            if (IsOpeningProject)
            {
                return;
            }
            // Passes ensureVisible as true and forwards to the public overload, which carries the
            // archive state from the info.
            OpenProjectAsync(info, uiService, true);
        }

        public override ProjectUiSession OpenProject(
            ProjectInfo info,
            IUiService uiService)
        {
            Contract.RequiresNotNull(uiService, "uiService");

            // The telemetry timer starts here and is passed down, so every later stage of this
            // open is measured against the same start.
            var startupTimer = new TelemetryOpenProjectStartupTimer();
            startupTimer.Enter(nameof(ApplicationUiSessionImplementation), nameof(OpenProject));

            // Loads the library synchronously from the info's library id, then opens it; a null
            // ProjectControl (cancelled password prompt or failed creation) gives a null session.
            return OnOpeningProject(() =>
                InternalOpenProject(
                    RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.LoadProjectLibraryAction.Load(info.LibraryUuid, this),
                    dialog => uiService.ShowDialog(dialog),
                    startupTimer)?.Session as ProjectUiSessionImplementation);
        }
        
        public override ProjectUiSession OpenProject(
            ProjectLibrary library,
            IUiService uiService)
        {
            Contract.RequiresNotNull(uiService, "uiService");

            var startupTimer = new TelemetryOpenProjectStartupTimer();
            startupTimer.Enter(nameof(ApplicationUiSessionImplementation), nameof(OpenProject));

            return OnOpeningProject(() => InternalOpenProject(library, dialog => uiService.ShowDialog(dialog), startupTimer)?.Session as ProjectUiSessionImplementation);
        }

        public override void OpenProjectAsync(Guid libraryId, IUiService uiService, bool ensureVisible)
        {
            // Without a ProjectInfo there is no archive state, so the project is marked as not
            // archived and DateTime.Now is used as its archive timestamp.
            OpenProjectAsync(libraryId, uiService, ensureVisible, false, DateTime.Now);
        }
        public override void OpenProjectAsync(ProjectInfo info, IUiService uiService, bool ensureVisible)
        {
            OpenProjectAsync(info.LibraryUuid, uiService, ensureVisible, info.IsArchived, info.ArchiveTimestamp);
        }

        public override async Task<ProjectDownloadResult> DownloadProjectAsync(ProjectInfo info, bool isCloudOnly, IUiService uiService)
        {
            CloudSyncOutput result = null;
            // Any exception from the cloud helper is turned into a generic Error result, so
            // callers only ever see a ProjectDownloadResult.
            try
            {
                result = await RENVETIX.ElsaTia.ApplicationModules.Common.CloudSyncHelper.DownloadProjectAsync(
                        this, 
                        info, 
                        isCloudOnly
                );
            }
            catch (Exception e)
            {
                 return ProjectDownloadResult.Error("Failed to download the project from cloud. Please try to download the project in ATLAS.ti");
            }
            
            if (result.IsCancelled)
            {
                // The message is converted through UiString before it goes into the result, both
                // here and in the failure branch below.
                UiString resultString = result.Message;
                return ProjectDownloadResult.Cancelled(resultString.ToString());
            }
            
            if (!result.IsSuccess)
            {
                UiString resultString = result.Message;
                return ProjectDownloadResult.Error(resultString.ToString());
            }

            // When the download imported the project under a new library id, that id is returned;
            // otherwise the id from the info is returned.
            return ProjectDownloadResult.Success(result.ImportLibraryId ?? info.LibraryUuid);
        }

        private void OpenProjectAsync(Guid libraryId, IUiService uiService, bool ensureVisible,bool isArchived, DateTime archived)
        {
            Contract.RequiresNotNull(uiService, "uiService");

            // Starts .NET multicore JIT profiling under the OpenProject profile name, so later
            // opens can replay the recorded JIT work.
            ProfileOptimization.StartProfile("OpenProject".NlsNeutral());
            
            var startupTimer = new TelemetryOpenProjectStartupTimer();
            startupTimer.Enter(nameof(ApplicationUiSessionImplementation), nameof(OpenProjectAsync));

            OnOpeningProject(() =>
            {
                IWorkDialog dlg = uiService.CreateWorkDialog(UiStrings.ApplicationUiSessionImplementation__Opening_Project.UiString(), UI.Resources.Images_32x32.View_Project);
                ProjectControl projectControl = null;

                var sw = Stopwatch.StartNew();

                // The same startup parameters instance is shared by the worker, which attaches the
                // dialog, and by the Succeeded handler, which reads cancellation from it.
                ProjectSessionStartupParameters startupParameters = new ProjectSessionStartupParameters(startupTimer);
                ProjectLibrary loadedLibrary = null;
                // The project is opened in the Succeeded handler, which reads loadedLibrary. The
                // worker must therefore have assigned it before the dialog reports success.
                dlg.Succeeded += (sender, e) => projectControl = InternalOpenProject(loadedLibrary, dialog => uiService.ShowDialog(dialog), startupTimer, startupParameters);

                dlg.ExecuteAsynchronously((worker, args) =>
                {
                    // Attaches the dialog as work client so InternalOpenProject can see whether
                    // the user cancelled while the library was loading.
                    startupParameters.WorkClient = dlg;

                    try
                    {
                        // Only the library load runs in the dialog's worker; it is timed under the
                        // OpenProject trace label.
                        var library = RENVETIX.ElsaTia.Common.Diagnostics.Trace.TimeToRun("OpenProject".NlsNeutral(),
                            () => LoadProjectLibraryAction.Load(libraryId, this, startupParameters));
                        startupTimer.Completed(nameof(ApplicationUiSessionImplementation), nameof(OpenProjectAsync), nameof(LoadProjectLibraryAction));
                        
                        var project = library.Project;
                        // Copies the archive state passed by the caller onto the loaded project
                        // before it is opened.
                        project.IsArvived = isArchived;
                        project.ArchiveTimeStamp = archived;
                        
                        return loadedLibrary = library;
                    }
                    catch (LoadAbortException)
                    {
                        // An aborted load is reported as a cancellation, not as an error, so the
                        // error callback is not used for it.
                        args.Cancel = true;
                        return null;
                    }
                   
                }, (worker, args) =>
                {
                    // Cancellation callback: hands the cancel over to the dialog.
                    dlg.OnCancel(worker);
                }, (worker, args) =>
                {
                    // Error callback: shows the error text in a message box first, then lets the
                    // dialog record the failure.
                    uiService.Error(string.Format("{0}".NlsNeutral(), args.Error).UiString(), UiStrings.ApplicationUiSessionImplementation__Error_Opening_Project.UiString());
                    dlg.OnError(worker, args.Error);
                });

                // The lambda returns 0 because the project itself is opened later, in the
                // Succeeded handler.
                return 0;
            });
        }

        private ProjectControl InternalOpenProject(
            ProjectLibrary library,
            Func<AtlasDialog, bool?> showDialog,
            TelemetryOpenProjectStartupTimer startupTimerParam,
            ProjectSessionStartupParameters startupParameters = default)
        {
            Contract.RequiresNotNull(library, "library");
            Contract.RequiresNotNull(showDialog, "showDialog");// can't be null (cannot show dialog async)

            // A null timer is replaced by the no-op default, so the timing calls below need no
            // null checks.
            ISessionStartupTimer startupTimer = (ISessionStartupTimer)startupTimerParam ?? NullSessionStartupTimer.Default;
            startupTimer.Enter(nameof(ApplicationUiSessionImplementation), nameof(InternalOpenProject));

            // Already canceled before library was loaded?
            if (startupParameters.WorkClient != null && startupParameters.WorkClient.IsCanceled)
            {
                // The library is disposed on every early exit in this method, because no
                // ProjectControl takes ownership of it there.
                library.Dispose();
                return null;
            }

            ProjectAttributes attributes = LoadProjectAttributesAction.FromLibrary(library);
            startupTimer.Completed(nameof(ApplicationUiSessionImplementation), nameof(InternalOpenProject), nameof(LoadProjectAttributesAction));

            if (attributes.Password == null)
            {
                // A missing password is normalized to an empty array so the password helper always
                // gets a non-null value.
                attributes.Password = Array.Empty<byte>();
            }
            if (!PasswordHelper.ProjectPasswordIsEmpty(library.Project.Id, attributes.Password))
            {
                if (startupTimerParam != null)
                {
                    // Marks the timing as including user interaction, so the time spent waiting in
                    // the dialog can be told apart.
                    startupTimerParam.DialogsWereShown = true;
                }

                ButtonsViewModel btns = new ButtonsViewModel(new ButtonsConfiguration()
                {
                    IsModal = true,
                    ButtonsType = MessageButtons.OKCancel,
                    OKButtonContent = UiStrings.Global__OK.UiString(),
                    CancelButtonContent = UiStrings.Global__Cancel.UiString()
                });

                // The validator runs while the dialog is open and returns UiString.Null to accept
                // a password or a message to show.
                var pwControl = new EnterPasswordDialog(
                    pass =>
                    {
                        //return allow to pass or return text string reason to failure
                        return PasswordHelper.IsValidProjectPassword(library.Project.Id, pass, attributes.Password)
                            ? UiString.Null
                            : UiStrings.Global__Incorrect_password.UiString();
                    }
                );

                UiString headerText = UiStrings.Global__Enter_Password.UiString();
                UiString message =
                    UiStrings.Global__This_project_is_protected_by_a_password〳Period〵_Enter_the.UiString();
                
                AtlasDialog dlg = AtlasDialog.ModalDialog(pwControl, headerText, (string)message, btns);
                var valueDialogResult = showDialog(dlg);

                // A dialog closed without a result counts as cancelled.
                if (!valueDialogResult.HasValue)
                {
                    library.Dispose();
                    return null;
                }

                // The password is checked again after the dialog closes, so only a valid password
                // leads on, whatever button closed the dialog.
                if (!PasswordHelper.IsValidProjectPassword(library.Project.Id, pwControl.Password, attributes.Password))
                {
                    library.Dispose();
                    return null;
                }
            } 

            var projectControl = ProjectControl.CreateProjectControl(
                    appSession: this,
                    projectLibrary: library,
                    user: null,
                    startupParameters: startupParameters);

            startupTimer.Completed(nameof(ApplicationUiSessionImplementation), nameof(InternalOpenProject), nameof(ProjectControl.CreateProjectControl));

            // When creation fails, nothing is shown and the welcome window stays as it is.
            if (projectControl == null)
            {
                return null;
            }

            // The first project opened replaces the welcome screen inside its window, and both
            // welcome references are then cleared. Any later project gets its own MainWindow.
            if (WelcomeWindow != null) //show project in welcome window
            {
                WelcomeControl.SavePosition();
                WelcomeControl.Window.SetContents(projectControl);

                WelcomeControl = null;
                WelcomeWindow = null;
            }
            else //show project in stand alone main window
            {
                var projectWindow = new MainWindow(projectControl);
                projectWindow.Show();
            }

            return projectControl;
        }
        
        protected override void ReopenWelcomeWindow()
        {
            // A MainWindow built from the application session hosts a WelcomeControl as its
            // content, and the cast relies on that.
            var window = new MainWindow(this);

            WelcomeControl = (WelcomeControl)window.Content;            
            WelcomeWindow = WelcomeControl;
            
            window.Show();
            base.ReopenWelcomeWindow();
        }

        private bool IsRunningInRestrictedMode(ProjectControl projectControl)
        {
            // A missing session or application session counts as unrestricted, while a missing
            // license counts as restricted.
            var session = projectControl.Session;
            if (session == null)
            {
                return false;
            }
            var appSession = session.ApplicationSession;
            if (appSession == null)
            {
                return false;
            }
            var license = appSession.License;
            return license == null || license.IsInRestrictedMode;
        }

        private void WarnIfCannotSave(ProjectControl projectControl)
        {
            var session = projectControl.Session;
            if (session == null)
            {
                return;
            }
            // An empty message means the license accepted the project, so the warning is shown
            // only when there is an explanation.
            UiString message = CheckIfProjectExceedsRestrictedModeLimits(session);
            if (!string.IsNullOrEmpty((string)message))
            {
                projectControl.UiService.Warn(
                    message,
                    UiStrings.ApplicationUiSessionImplementation__License_Expired_〳Hyphen〵_Restriction_Limits_Exceeded.UiString());
            }
        }

        private UiString CheckIfProjectExceedsRestrictedModeLimits(ProjectSession session)
        {
            var appSession = session.ApplicationSession;
            if (appSession == null)
            {
                // Without an application session or a license, no limits are checked and an empty
                // string is returned.
                return UiString.Empty;
            }
            var license = appSession.License;
            if (license == null)
            {
                return UiString.Empty;
            }
            var res = license.ValidateOpenProject(session.Project);
            return res.Succeeded ? UiString.Empty : res.GetExplanation();
        }

        private void CheckForRestore(ProjectLibrary library, ProjectUiSessionImplementation session)
        {
            // Only a Restore-type working copy records a Restore check state; all other types
            // leave the setting alone.
            if (library.WorkCopyInfo.WorkCopyType == WorkCopyType.Restore)
            {
                session.SetSetting(ProjectSession.LastCheckInfoSetting, (int)WorkingCopyCheckInfo.Restore);
            }
        }

        internal void OnClipboardUpdated()
        {
            // Forwards to the base handler so callers in this assembly can raise the clipboard
            // update.
            base.OnClipboardUpdated();
        }
        
        private void OnLicenseNotification(object sender, LicenseNotificationEventArgs e)
        {
            // Pauses the license timer, then defers the handling to the dispatcher at background
            // priority, so this event source does not block on UI work.
            e.LicenseManager?.LicenseTimer?.Pause();
            Dispatcher.InvokeAsync(() => OnLicenseNotification(e), DispatcherPriority.Background);
        }

        private void OnLicenseNotification(LicenseNotificationEventArgs e)
        {
            try
            {
                var uiService = FindUiServiceForLicenseNotification();
                if (uiService == null)
                {
                    return;
                }
                InAppLicensingUserInterface.LicenseNotification(this, uiService, e);
            }
            finally
            {
                // Resumes the timer in finally, so it restarts even when no UI service is found or
                // the notification throws.
                e.LicenseManager?.LicenseTimer?.Resume(false);
            }
        }

        private IUiService FindUiServiceForLicenseNotification()
        {
            // Obtains the service's native Window through a callback and treats the service as
            // active only when that window is active.
            bool IsUiServiceActive(IUiService uiService)
            {
                if (uiService == null)
                {
                    return false;
                }
                Window window = null;
                uiService.ShowNativeDialog<Window>(w => window = w, false);
                return window != null && window.IsActive;
            }

            // Search order: nothing if the application session is not open; then the first open
            // project whose main window or one of its primary content items is active; then the
            // main window of the first open project; then the welcome control.
            if (State != SessionState.Open)
            {
                return null;
            }
            
            foreach (var projectUiSession in ProjectUiSessions)
            {
                if (projectUiSession.State != SessionState.Open)
                {
                    continue;
                }

                if (IsUiServiceActive(projectUiSession.MainWindow.UiService))
                {
                    return projectUiSession.MainWindow.UiService;
                }

                foreach (var item in projectUiSession.MainWindow.PrimaryContent.Items)
                {
                    if (IsUiServiceActive(item.UiService))
                    {
                        return item.UiService;
                    }
                }
            }
            
            foreach (var projectUiSession in ProjectUiSessions)
            {
                if (projectUiSession.State != SessionState.Open)
                {
                    continue;
                }
                return projectUiSession.MainWindow.UiService;
            }

            // Null when no project is open and the welcome control has already been replaced by a
            // project.
            return WelcomeControl?.UiService;
        }
    }
}
