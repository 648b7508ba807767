/*
 * Acts as the main window's content before any project is open, and owns the application UI
 * session for that time. The window-and-application constructor runs a licensing and library check
 * loop that can show dialogs, take over a library lock, retry, or abort by throwing
 * VetoStartupException; it then creates the session. Initialize then wires network, command and
 * session-closing handlers. On Loaded it refreshes local project info, sets up the project list
 * with the stored sort order, checks the documents folder, shows what's new, runs any pending deep
 * or invitation link and raises Opened. The main window reports closing and closed through
 * IMainWindowContent, which ask the session before closing, save the window position and dispose
 * the session.
 */
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Controls;
using System.Windows.Markup;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.ApplicationModules.Common.Library;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.License;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Locking;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.LibraryLocation;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.NewsFeedPopup;
using RENVETIX.ElsaTia.UI.Framework.Windows;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.DeepLinks;
using ValidationError = RENVETIX.ElsaTia.Model.BusinessModel.ValidationError;
using ValidationResult = RENVETIX.ElsaTia.Model.BusinessModel.ValidationResult;

namespace RENVETIX.ElsaTia.Internals;

internal partial class WelcomeControl : System.Windows.Controls.UserControl, IWelcomeWindow, IWindow, IUiServiceHost, IMainWindowContent, IHelpInitiator, IItemWithHelp
{
    /// <summary>
    /// Defaults to false and is set in Startup from the display culture; XAML can bind to it
    /// because Initialize makes the control its own DataContext.
    /// </summary>
    public static readonly System.Windows.DependencyProperty CurrentCultureNotEnglishProperty = System.Windows.DependencyProperty.Register("CurrentCultureNotEnglish", typeof(bool), typeof(WelcomeControl), new System.Windows.PropertyMetadata(false));
    /// <summary>
    /// Assigned by CreateCommands inside Initialize; the command runs EmptyStatesHelp_Execute with
    /// the link's parameter array.
    /// </summary>
    public static readonly System.Windows.DependencyProperty HelpLinkExecuteCommandProperty = System.Windows.DependencyProperty.Register("HelpLinkExecuteCommand", typeof(GenericCommand<object[]>), typeof(WelcomeControl), new System.Windows.PropertyMetadata(null));

    /// <summary>
    /// Stores the dictionary that SavePosition writes when the window closes and RestorePosition
    /// reads back on the next start; the key is a fixed Guid, so every run uses the same setting.
    /// </summary>
    private static readonly ApplicationSetting<SimpleValueDictionary> LastWindowPosition = new(new SimpleValueDictionarySettingDefinition(new System.Guid("{D6D1C29A-D570-40A7-9175-C094E0A12ADF}".NlsNeutral())));

    /// <summary>
    /// Set by the two window constructors or through IMainWindowContent.MainWindow; while it is
    /// null, IsActive is false and UiService throws.
    /// </summary>
    internal MainWindow Window { get; private set; }
    /// <summary>
    /// Kept apart from Session because OnMainWindowClosed sets Session to null, while
    /// OnClipboardUpdated still reaches the implementation through this readonly field.
    /// </summary>
    private readonly ApplicationUiSessionImplementation SessionImplementation;
    public ApplicationUiSession Session { get; private set; }
    /// <summary>
    /// True from OnMainWindowClosing until the close is cancelled or has finished; IWindow.Close
    /// checks it so a close already in progress is not started again.
    /// </summary>
    private bool IsClosing;

    internal WelcomeControl()
    {
        Initialize();
    }

    /// <summary>
    /// Normal start path: Startup can show dialogs and can throw VetoStartupException, in which
    /// case no control is built; StartupTimer records the time of each phase.
    /// </summary>
    internal WelcomeControl(MainWindow window, App application)
    {
        Program.StartupTimer.Enter("WelcomeControl", nameof(WelcomeControl));
        Contract.RequiresNotNull(window, nameof(window));
        Window = window;

        // The session has to exist before Initialize, which subscribes to Session.PrepareClosing.
        SessionImplementation = Startup(application);
        Session = SessionImplementation;
        Program.StartupTimer.Completed("WelcomeControl", nameof(WelcomeControl), "Startup");
        Initialize();
        // ResourcesControl is a XAML element, so it can only be given the session after
        // InitializeComponent has run inside Initialize.
        ResourcesControl.Session = Session;
        Program.StartupTimer.Completed("WelcomeControl", nameof(WelcomeControl), "Initialize");
    }

    /// <summary>
    /// Reuses a session that already exists and skips the licensing and library checks of Startup.
    /// </summary>
    internal WelcomeControl(MainWindow window, ApplicationUiSessionImplementation session)
    {
        Contract.RequiresNotNull(window, nameof(window));
        Contract.RequiresNotNull(session, nameof(session));
        Window = window;

        SessionImplementation = session;
        Session = SessionImplementation;
        Initialize();
        ResourcesControl.Session = Session;
    }

    private void Initialize()
    {
        // Removed again in WelcomeControl_Unloaded; the handler only asks the project list to
        // refresh its online mode.
        NetworkChange.NetworkAddressChanged += NetworkChange_NetworkAddressChanged;
        DataContext = this;
        // The command is created before InitializeComponent, so it is already set when the XAML
        // bindings first read it.
        CreateCommands();
        InitializeComponent();
        Session.PrepareClosing += AppUiSession_PrepareClosing;
    }

    private void CreateCommands()
    {
        HelpLinkExecuteCommand = new GenericCommand<object[]>(EmptyStatesHelp_Execute);
    }

    /// <summary>
    /// Opens the help topic that an empty-state link names (main topic, then sub topic).
    /// </summary>
    private void EmptyStatesHelp_Execute(object[] parameters)
    {
        // HelpIdHelper turns the parameter array into a main and a sub topic; Session?. skips the
        // request once the session has been cleared on close.
        HelpIdHelper.PerformRequestHelpWith(parameters, (mainTopic, subTopic) => Session?.RequestHelp(mainTopic, subTopic));
    }

    // in case of a deep link or invitation link, execute the deeplink action
    // after the window was opened and its content initialized
    private void ProcessDeepLinkOrInvitationLink()
    {
        // Read once, because the UiService getter throws when no window is attached.
        var uiService = UiService;
        // A deep link wins over an invitation link, so at most one of them is handled per load.
        if (Session.GetCustomProperty("DeepLink") is DeepReference reference && reference != DeepReference.Empty)
        {
            // Cleared before the action runs, so a later load, or a failure inside the action,
            // cannot run the same link a second time.
            Session.SetCustomProperty("DeepLink", DeepReference.Empty);
            DefaultDeepLinkActionService.Execute(Session, new DefaultDeepLinkActionService.Parameters { Reference = reference, UiService = uiService, WasMouseInitiated = false });
        }
        else if (Session.GetCustomProperty("InvitationLinkURL") is string { } invitationUrl && !string.IsNullOrEmpty(invitationUrl))
        {
            // Cleared the same way before processing, so the invitation URL is used only once.
            Session.SetCustomProperty("InvitationLinkURL", string.Empty);
            CloudSyncHelper.ProcessInvitationLink(invitationUrl, uiService, Session);
        }
    }

    /// <summary>
    /// Mirrors the main window's activation state into WelcomeInformation.IsMainWindowActive; these
    /// two subscriptions are not removed in Unloaded.
    /// </summary>
    public void SetIsActiveBinding(MainWindow mainWindow)
    {
        mainWindow.Activated += MainWindow_Activated;
        mainWindow.Deactivated += MainWindow_Deactivated;
    }

    private void MainWindow_Deactivated(object sender, System.EventArgs e)
    {
        WelcomeInformation.IsMainWindowActive = false;
    }

    private void MainWindow_Activated(object sender, System.EventArgs e)
    {
        WelcomeInformation.IsMainWindowActive = true;
    }

    #region Startup

    /// <summary>
    /// A flags enum: the lock takeover returns Retry | ForceLock (value 5), while Startup compares
    /// Exit and RestartApp by equality and tests Retry and ForceLock as bits.
    /// </summary>
    [System.Flags]
    private enum StartupOption
    {
        Continue = 0,
        Retry = 1,
        Exit = 2,
        ForceLock = 4,
        RestartApp = 8,
    }

    /// <summary>
    /// Loops until the checks pass. First pass: returnValue is Continue (0), so isForced is false.
    /// If the user takes over a lock, the result is 5, so the loop runs again with isForced true. A
    /// result of Exit (2) or RestartApp (8) ends startup by throwing.
    /// </summary>
    private ApplicationUiSessionImplementation Startup(App application)
    {
        Program.StartupTimer.Enter("WelcomeControl", "Startup");
        LicensingStageHelper.SetLicensingStage();

        var returnValue = StartupOption.Continue;
        // One licensing UI is shared by all retries and disposed when Startup returns or throws.
        using var licensingUserInterface = new StartupLicensingUserInterface();
        StartupUiAction action;
        do
        {
            var isForced = (returnValue & StartupOption.ForceLock) != 0;
            // A new action is built on each pass; only the one from the last pass, whose checks
            // passed, is executed after the loop.
            action = new StartupUiAction(this, application, licensingUserInterface, isForced, LicenseService.DefaultSettings, RENVETIX.ElsaTia.Internals.Diagnostics.TelemetryStartupActionStartupTimer.GetCurrent());
            var results = action.GetValidationResults();
            Program.StartupTimer.Completed("WelcomeControl", "Startup", "GetValidationResults");

            returnValue = HandleStartupAbnormalities(results);

            if ((returnValue == StartupOption.Exit) || (returnValue == StartupOption.RestartApp))
            {
                // The second argument is true only for RestartApp; the exception leaves the
                // constructor, so no control or session is created.
                throw new VetoStartupException(true, returnValue == StartupOption.RestartApp);
            }
        } while ((returnValue & StartupOption.Retry) != 0);

        // Registers the code-page encodings provider with .NET, so later code can get legacy
        // code-page encodings through Encoding.GetEncoding.
        System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);

        var cultureInfo = RegistryHelper.DisplayCulture;
        // The comparison ignores case, so "EN" counts as English (false) and "de" gives true.
        CurrentCultureNotEnglish = !cultureInfo.TwoLetterISOLanguageName.Equals("en", System.StringComparison.OrdinalIgnoreCase);

        ApplicationUiSessionImplementation session = null;
        // The action runs in a transactionless work unit that is disposed as soon as the session
        // has been created.
        using (var workUnit = WorkUnit.CreateTransactionless())
        {
            session = action.Execute(workUnit);
            Program.StartupTimer.Completed("WelcomeControl", "Startup", "Execute");
        }

        // Runs only after the session exists; a missing folder shows a dialog but does not stop
        // startup.
        ValidateMachineLearningStartup();

        return session;
    }

    /// <summary>
    /// Handles startup results in a fixed priority order: general errors first, then a library path
    /// error, then a lock by another user, and last a library upgrade warning. Null or empty input
    /// means Continue.
    /// </summary>
    private static StartupOption HandleStartupAbnormalities(System.Collections.Generic.IEnumerable<ValidationResult> results)
    {
        if (results == null || results.Count() == 0)
        {
            return StartupOption.Continue;
        }

        var libraryPathError = results.OfType<LibraryPathError>().FirstOrDefault();
        var alreadyLockedError = results.OfType<AlreadyLockedByAnotherUserError>().FirstOrDefault();
        var libraryMissingWarning = results.OfType<LibraryMissingWarning>().FirstOrDefault();
        // Path and lock errors have their own dialogs below, so they are left out of the general
        // error list.
        var restErrors = results.OfType<ValidationError>().Where(err => !(err is LibraryPathError) &&
                                                                        !(err is AlreadyLockedByAnotherUserError));
        if (restErrors.Any())
        {
            // If the only errors are cancellations, startup ends. Example: two UserCanceledErrors
            // where one has RestartApp true gives RestartApp; if none has it, the result is Exit.
            if (restErrors.All(err => err is UserCanceledError))
            {
                if (restErrors.Any(err =>
                {
                    var uerError = err as UserCanceledError;
                    return uerError != null && uerError.RestartApp;
                }))
                {
                    return StartupOption.RestartApp;
                }

                return StartupOption.Exit;
            }

            // remove UserCanceledError
            restErrors = restErrors.Where(err => !(err is UserCanceledError));
            // Errors that remain after dropping the cancellations are shown together in one
            // dialog, and startup then exits.
            if (restErrors.Any())
            {
                var dialog = new StartupErrorsDialog
                {
                    Errors = restErrors
                };
                dialog.ShowDialog();
                return StartupOption.Exit;
            }
        }

        // Reached only when no general errors are left. Command button 0 changes the library
        // location; button 1, or closing the dialog without a command (null), exits.
        if (libraryPathError != null)
        {
            var message = (string)global::RENVETIX.ElsaTia.I18N.UiStrings.WelcomeControl__ATLASti_Library_Location_Invalid.UiString();
            var content = (string)global::RENVETIX.ElsaTia.I18N.UiStrings.WelcomeControl__ATLASti_failed_to_start_because_it_could_not_access.UiString();
            var extendedInfo = string.Format(UiStrings.WelcomeControl__Location_〳QuotOpen〵〳0〵〳QuotClose〵_is_not_accessible〳Period〵〳Newline〵〳Newline〵Library_path_error〳Colon〵〳Newline〵〳1〵,
               libraryPathError.Directory,
               libraryPathError.AdditionalInformation ?? UiStrings.WelcomeControl__no_information);
            var cmdResult = TaskDialogInterop.TaskDialog.Show(new TaskDialogInterop.TaskDialogOptions
            {
                Title = (string)global::RENVETIX.ElsaTia.I18N.UiStrings.WelcomeControl__ATLASti_Library_Missing.UiString(),
                MainInstruction = message,
                Content = content,
                ExpandedInfo = extendedInfo,
                AllowDialogCancellation = true,
                CommandButtons = new[] { (string)UiStrings.WelcomeControl__Change_Location〳Newline〵Create_a_new_library_or_open_an_existing.UiString(), (string)global::RENVETIX.ElsaTia.I18N.UiStrings.WelcomeControl__Exit〳Newline〵Close_ATLASti〳Comma〵_resolve_the_issue〳Comma〵_and_try_again〳Period〵.UiString() },
                MainIcon = TaskDialogInterop.VistaTaskDialogIcon.Error,
                CommonButtons = TaskDialogInterop.TaskDialogCommonButtons.None
            }).CommandButtonResult;
            if (cmdResult is null or 1)
            {
                return StartupOption.Exit;
            }
            // The wizard has no cancel button, so the only way out without choosing a location is
            // to close the dialog, which the check below treats as Exit.
            var wizard = new LibraryLocationWizard(null, null, true);
            wizard.ShowCancelButton = false;
            var dialog = AtlasDialog.ContentDefinedDialog(wizard, UiStrings.LibraryLocationWizard__Switch_Library.UiString());
            // since we do not have a Session yet, we use -1, -1 as position
            if (AtlasDialogBase.ShowDialog(dialog, new System.Windows.Point(-1, -1)) != true)
            {
                return StartupOption.Exit;
            }

            var config = wizard.Configuration;
            if (config == null)
            {
                return StartupOption.Exit;
            }

            // The wizard fills in exactly one of the two actions; a configuration with neither is
            // treated as an unexpected state and throws.
            if (config.SwitchLibraryLocationAction != null)
            {
                config.SwitchLibraryLocationAction.Execute(WorkUnit.CreateTransactionless());
            }
            else if (config.EstablishNewLibraryLocationAction != null)
            {
                config.EstablishNewLibraryLocationAction.Execute(WorkUnit.CreateTransactionless());
            }
            else
            {
                throw new System.Exception("unexpected library location".NlsNeutral());
            }
            // A restart is requested here, then Exit is returned so the current process stops
            // through VetoStartupException without asking for a second restart.
            ApplicationUiSession.RestartApplicationWorker();
            return StartupOption.Exit;
        }

        // Shows who holds the lock and when it was created and last updated. Choosing take
        // ownership removes the lock and retries with ForceLock; button 1 or dismissal exits.
        if (alreadyLockedError != null)
        {
            var message = (string)global::RENVETIX.ElsaTia.I18N.UiStrings.WelcomeControl__Another_user_or_computer_is_using_the_ATLASti_Library.UiString();
            var content = (string)global::RENVETIX.ElsaTia.I18N.UiStrings.WelcomeControl__Exclusive_library_ownership_required〳Exclamation〵_ATLASti_is_unable_to_start.UiString();
            var extendedInfo = string.Format(UiStrings.WelcomeControl__Locked_by〳Colon〵_〳0〵〳Newline〵Computer〳Colon〵_〳1〵〳Newline〵Opened〳Colon〵_〳2〵〳Newline〵Last_verified〳Colon〵_〳3〵,
               alreadyLockedError.Lock.UserName,
               alreadyLockedError.Lock.ComputerName,
               alreadyLockedError.Lock.Created,
               alreadyLockedError.Lock.Updated);
            var cmdResult = TaskDialogInterop.TaskDialog.Show(new TaskDialogInterop.TaskDialogOptions
            {
                Title = (string)global::RENVETIX.ElsaTia.I18N.UiStrings.WelcomeControl__ATLASti_Library_in_Use.UiString(),
                MainInstruction = message,
                Content = content,
                ExpandedInfo = extendedInfo,
                AllowDialogCancellation = true,
                CommandButtons = new[] { (string)UiStrings.WelcomeControl__Take_Ownership〳Newline〵If_you_are_100〳Percent〵_certain_there_is_no.UiString(), (string)global::RENVETIX.ElsaTia.I18N.UiStrings.WelcomeControl__Exit〳Newline〵Close_ATLASti_and_try_again_when_other_users_have.UiString() },
                MainIcon = TaskDialogInterop.VistaTaskDialogIcon.Warning,
                CommonButtons = TaskDialogInterop.TaskDialogCommonButtons.None
            }).CommandButtonResult;
            if (cmdResult is null or 1)
            {
                return StartupOption.Exit;
            }

            // The lock file is removed in its own work unit before the retry, so the next
            // validation pass no longer sees the other user's lock.
            var action = new KillLibraryLockAction(alreadyLockedError.LibrarayPath);
            using (var workUnit = WorkUnit.CreateTransactionless())
            {
                action.Execute(workUnit);
            }

            return StartupOption.Retry | StartupOption.ForceLock;
        }

        // Considered only when none of the errors above applied.
        var libraryUpgradeWarning = results.OfType<LibraryUpgradeWarning>().FirstOrDefault();
        if (libraryUpgradeWarning != null)
        {
            var upgrade = libraryUpgradeWarning.LibraryUpgrade;
            var upgradeAction = new UpgradeLibraryAction(upgrade);
            // If the upgrade is valid, the library is copied. A failed copy creates an empty
            // library instead and continues; a successful copy falls through to Continue at the
            // end.
            if (upgradeAction.IsValid())
            {
                if (!CopyLibrary(upgradeAction))
                {
                    // copy not possible, create empty library
                    CreateEmptyLibrary(upgrade);
                    return StartupOption.Continue;
                }
            }
            else
            {
                // copy not possible
                var dialog = new StartupErrorsDialog();
                var validationErrors = upgradeAction.GetValidationErrors();
                dialog.Errors = validationErrors;
                dialog.ShowDialog();
                // Exactly one NoAccessToLibrary error still lets startup go on with an empty
                // library; any other set of errors exits.
                if ((validationErrors.Count() == 1) && (validationErrors.FirstOrDefault() is NoAccessToLibrary))

                {
                    CreateEmptyLibrary(upgrade);
                    return StartupOption.Continue;
                }

                return StartupOption.Exit;
            }
        }

        return StartupOption.Continue;
    }

    // If the folder was not created, such as in the setup, show an error dialog
    private static void ValidateMachineLearningStartup()
    {
        // The folder path comes from FolderManager; only whether it exists is checked here.
        var mlDataPath = FolderManager.Current.SpecialFolderATLASUserTextAnalysisData();
        if (!Directory.Exists(mlDataPath))
        {
            var dlg = new MachineLearningStartupErrorDialog(mlDataPath);
            dlg.ShowDialog();
        }
    }

    /// <summary>
    /// Runs the upgrade inside the dialog service's progress work and stores the action's result
    /// through the closure. It returns false after showing the errors when the copy failed.
    /// </summary>
    private static bool CopyLibrary(UpgradeLibraryAction action)
    {
        UpdateLibraryResult result = null;
        AtlasDialogService.ExecuteWorkTransactionless(UiStrings.WelcomeControl__Copy_Library.UiString(), workUnit =>
            {
                // AsyncClient may be null, in which case no status text is set.
                if (workUnit.AsyncClient != null)
                {
                    // Set the status text
                    workUnit.AsyncClient.StatusText = UiStrings.WelcomeControl__Copying_projects_and_their_contents.UiString();
                }
                result = action.Execute(workUnit);
                // Return the work outcome
                return WorkUnit.WorkOutcome.Commit;
            });
        // NotEnoughSpaceError and IOException are turned into validation errors for the dialog.
        // Any other exception is thrown again by ExceptionDispatchInfo, which keeps its original
        // stack trace.
        if (!result.Success)
        {

            var errors = new System.Collections.Generic.List<ValidationError>();

            if (result.RaisedException is NotEnoughSpaceError)
            {
                var notEnoughSpaceError = result.RaisedException as NotEnoughSpaceError;
                errors.Add(notEnoughSpaceError.ValidationError);
            }
            else if (result.RaisedException is System.IO.IOException)
            {
                var convertedError = new IOFailureValidationError((result.RaisedException as System.IO.IOException).Message);
                errors.Add(convertedError);
            }
            else
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(result.RaisedException).Throw();
            }
            var dialog = new StartupErrorsDialog
            {
                Errors = errors
            };
            dialog.ShowDialog();
            return false;
        }
        return true;
    }

    // create an empty library at the location provided in upgrade
    private static void CreateEmptyLibrary(LibraryUpgrade upgrade)
    {
        // Builds the default library folder under the upgrade's current base path.
        var libPath = LocalLibraryNamingRule.GetFullLibraryPath(upgrade.CurrentVersionBasePath, LocalLibraryNamingRule.DefaultBaseDirectory);
        // Ensure that the empty folder to create the empty database exists
        if (!Directory.Exists(libPath))
        {
            try
            {
                Directory.CreateDirectory(libPath);
            }
            catch (System.Exception)
            {
                // If the folder cannot be created, the upgrade's base path is moved to the default
                // library location, so the marker below is written there.
                CreateEmptyDefaultLibrary(upgrade);
            }
        }

        // Create file as a marker to create a new library when upgrade is executed
        libPath = Path.Combine(upgrade.CurrentVersionBasePath, LibraryUpgrade.CreateNewLibraryMarkerFileName);
        // Reads CurrentVersionBasePath again, so it uses the reset path if the fallback ran. An
        // existing marker is left unchanged.
        if (!System.IO.File.Exists(libPath))
        {
            System.IO.File.WriteAllText(libPath, @"Please create a new library".NlsNeutral());
        }
    }

    // If the path failed, we need to overwrite it with the default library path
    private static void CreateEmptyDefaultLibrary(LibraryUpgrade upgrade)
    {
        var defaultLibraryPath = FolderManager.Current.SpecialFolderATLASLibraryDirectory();
        if (!Directory.Exists(defaultLibraryPath))
        {
            Directory.CreateDirectory(defaultLibraryPath);
        }

        // Directory of a FileInfo is the parent folder: for a library folder named Lib, this is
        // the folder that contains Lib, which becomes the new base path.
        var currentPath = new FileInfo(defaultLibraryPath).Directory.FullName;
        upgrade.ResetLibraryBasePath(currentPath);
    }

    #endregion

    #region Properties

    public UiString Title => global::RENVETIX.ElsaTia.I18N.UiStrings.Global__ATLASti.UiString();

    private bool IsSessionActive => Session is { State: SessionState.Active };

    /// <summary>
    /// Handlers that need UiService or session settings check this first, because it requires both
    /// an active session and an attached window.
    /// </summary>
    private bool IsActive => Session is { State: SessionState.Active } && Window != null;

    public bool CurrentCultureNotEnglish
    {
        get => (bool)GetValue(CurrentCultureNotEnglishProperty);
        set => SetValue(CurrentCultureNotEnglishProperty, value);
    }

    #endregion

    #region CheckDocumentsPath

    /// <summary>
    /// Runs after SetupControls from the Loaded handler. It applies a custom documents path, may
    /// warn about controlled folder access, then checks that the documents folder exists and is
    /// writable.
    /// </summary>
    private void CheckDocumentsPath()
    {
        if (!IsActive)
        {
            return;
        }

        var uiService = UiService;

        // this has to happen here, because the settings are not available in the LibraryLocationStep1.ConfigureResult method
        SetDocumentsPath();

        // If the application is allowed by controlled folder access, the method returns here and
        // also skips the writability checks below.
        if (RegistryHelper.IsRansomWareDetectionEnabled())
        {
            if (RegistryHelper.IsElsaTiaEnabledApplication())
            {
                return;
            }

            var folderManager = FolderManager.Current;
            var isProtected = folderManager.IsFolderProtected(folderManager.SpecialFolderATLASUserDocuments());
            // The protected-folder warning is only shown; the checks below still run.
            if (isProtected)
            {
                var dlg = new RansomeWareDetectionWarnDialog();
                var msg = UiStrings.WelcomeControl__Controlled_Folder_Access_Active.UiString();
                var atlasDlg = AtlasDialog.ModalDialog(dlg, msg, MessageButtons.Ok);
                uiService.ShowDialog(atlasDlg);
            }
        }

        DocumentsFolderWarning warning = null;
        var docDir = FolderManager.Current.SpecialFolderATLASUserDocuments();

        // Can the folder be used?
        if (System.IO.Directory.Exists(docDir) && !FolderManager.Current.IsDirectoryWritable(docDir))
        {
            warning = new DocumentsFolderWarning(docDir, true);
        }

        // Can it be created?
        var success = false;
        try
        {
            System.IO.Directory.CreateDirectory(docDir);
            success = true;
        }
        catch (System.Exception)
        {
            // Unable to create folder
            success = false;
        }

        // A folder that cannot be created replaces any earlier warning with warning(docDir,
        // false).
        if (!success)
        {
            warning = new DocumentsFolderWarning(docDir, false);
        }

        if (warning != null)
        {
            var dlg = new DocumentDirectoryNotAccessibleDialog(warning);
            var msg = UiStrings.Global__Startup_Problem.UiString();
            var atlasDlg = AtlasDialog.ModalDialog(dlg, msg, MessageButtons.Ok);
            UiService.ShowDialog(atlasDlg);
        }
    }

    private void SetDocumentsPath()
    {
        // The folder is switched only when a stored path differs from the default, so with no
        // stored setting FolderManager keeps its default.
        if (Session.HasSetting(ApplicationUiSession.CurrentDocumentsPathSetting))
        {
            var documentsPath = Session.GetSetting<string>(ApplicationUiSession.CurrentDocumentsPathSetting);
            if (documentsPath != FolderManager.Current.DefaultATLASUserDocuments())
            {
                FolderManager.SetDocumentsFolder(documentsPath);
            }
        }
    }
    #endregion

    public GenericCommand<object[]> HelpLinkExecuteCommand
    {
        get => (GenericCommand<object[]>)GetValue(HelpLinkExecuteCommandProperty);
        set => SetValue(HelpLinkExecuteCommandProperty, value);
    }

    private void NetworkChange_NetworkAddressChanged(object sender, System.EventArgs e)
    {
        // NetworkChange raises this event on a background thread, so the project list update is
        // sent to the UI dispatcher.
        Dispatcher.InvokeAsync(() =>
        {
            this.ProjectList?.UpdateOnlineMode();
        });
    }

    /// <summary>
    /// Each step is queued on the dispatcher and awaited in turn. The deep link and Opened come
    /// after the controls are set up and the dialogs are done.
    /// </summary>
    private async void WelcomeControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
        if (!IsActive)
        {
            return;
        }

        // Updated before SetupControls so the project list is built from fresh local project info.
        Session.LocalLibrary.UpdateLocalProjectInfoRepository();
        await Dispatcher.InvokeAsync(SetupControls);
        await Dispatcher.InvokeAsync(CheckDocumentsPath);

        await Dispatcher.InvokeAsync(ShowWhatsNew);

        ProcessDeepLinkOrInvitationLink();

        OnOpened();

        // focus the control with the projects, after the view was opened
        ProjectList.SetFocus();
    }

    private void SetupControls()
    {
        if (!IsActive)
        {
            return;
        }

        var uiService = UiService;

        // The default 3 is stored on first use, so a later run reads the same value back. If the
        // value is not a defined WelcomeControlSortType, LastUsed is used instead.
        var sortType = 3;
        if (Session != null)
        {
            // fix the project filter to stick to users customization
            // only applies if no setting was ever persisted before
            if (Session.HasSetting<int>(ProjectListControl.CachedSortType))
            {
                sortType = Session.GetSetting<int>(ProjectListControl.CachedSortType);
            }
            else
            {
                Session.SetSetting(ProjectListControl.CachedSortType, sortType);
            }
        }

        // Switches the parent main window to the white title style before the list is filled.
        UpdateProjectListLayout();
        SetMargins();

        var welcomeControlSortType = WelcomeControlSortType.LastUsed;
        // An unknown stored value falls back to LastUsed; for example a stored 99 that no
        // WelcomeControlSortType defines gives LastUsed.
        if (System.Enum.IsDefined(typeof(WelcomeControlSortType), sortType))
        {
            welcomeControlSortType = (WelcomeControlSortType)sortType;
        }

        ProjectList.SetSetupProjectList(uiService, Session, welcomeControlSortType);

        var model = ProjectList.ViewModel;
        // Passes the control's current rendered size so the view model can lay itself out; later
        // changes go through WelcomeControl_SizeChanged.
        model.ParentLoaded(ActualWidth, ActualHeight);
        // Sort changes the user makes are saved through ProjectListSettingsPropertyChanged.
        model.PropertyChanged += ProjectListSettingsPropertyChanged;
        WelcomeInformation.ParentLoaded(uiService, Session);
    }

    private void ShowWhatsNew()
    {
        // OpenForProject is false because no project is open on the welcome screen.
        var parameters = new OpenWhatsNewService.Parameters
        {
            Service = UiService,
            Session = Session,
            OpenForProject = false
        };
        Session.ExecuteService<OpenWhatsNewService, OpenWhatsNewService.Parameters>(parameters);
    }

    // Save user settings when changes occur
    private void ProjectListSettingsPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        var model = ProjectList.ViewModel;
        // Only SelectedSortType is saved, as an int in the same setting SetupControls reads, so
        // the choice is kept across runs.
        if (e.PropertyName == "SelectedSortType")
        {
            Session.SetSetting(ProjectListControl.CachedSortType, (int)model.SelectedSortType);
        }
    }

    /// <summary>
    /// Undoes the network and session subscriptions made in Initialize and tells the project list
    /// it was unloaded.
    /// </summary>
    private void WelcomeControl_Unloaded(object sender, System.Windows.RoutedEventArgs e)
    {
        NetworkChange.NetworkAddressChanged -= NetworkChange_NetworkAddressChanged;
        var session = Session;
        if (session != null)
        {
            session.PrepareClosing -= AppUiSession_PrepareClosing;
        }

        ProjectList?.UnLoaded();
    }

    /// <summary>
    /// Runs only when the close can be cancelled. If the user chooses not to leave while a cloud
    /// task is running, the close is cancelled; otherwise a feedback form may be shown.
    /// </summary>
    private void AppUiSession_PrepareClosing(object sender, CloseApplicationSessionEventArgs e)
    {
        // Do not allow closing if upload is in progress
        if (e.CanCancel)
        {
            if (!CloudSyncHelper.CheckIfTaskRunningAndPromptUser(UiService))
            {
                e.Cancel();
                return;
            }

            RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs.FeedbackUtilities.ShowConditionalFeedbackForm(UiService);
        }
    }

    /// <summary>
    /// Raised once per Loaded run, after setup, the documents path check, the what's new step and
    /// link handling.
    /// </summary>
    public event System.EventHandler Opened;

    private void OnOpened()
    {
        Opened?.Invoke(this, System.EventArgs.Empty);
    }

    private void WelcomeControl_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
    {
        // The view model can be null before SetupControls has run, so the resize is only passed on
        // when it exists.
        if (ProjectList != null && ProjectList.ViewModel != null)
        {
            ProjectList.ViewModel.SizeChanged(e.NewSize);
        }

        SetMargins();
    }

    private void RefreshProjectList_Execute(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
    {
        ProjectList.RefreshProjectList();
    }

    // process file dragged over welcome window
    private void WelcomeControl_DragEnter(object sender, System.Windows.DragEventArgs e)
    {
        QueryDrag(e);
    }

    // process file dragged over welcome window
    private void WelcomeControl_DragOver(object sender, System.Windows.DragEventArgs e)
    {
        QueryDrag(e);
    }

    // process file dropped
    private void WelcomeControl_Drop(object sender, System.Windows.DragEventArgs e)
    {
        // Imports the dropped file only when GetBundleFile accepts it; the true argument goes to
        // ProjectImportService unchanged.
        if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))
        {
            var filenames = (string[])e.Data.GetData(System.Windows.DataFormats.FileDrop, false);
            var bundleFile = GetBundleFile(filenames);
            if (!string.IsNullOrEmpty(bundleFile))
            {
                ProjectImportService.Execute(Session, bundleFile, true, UiService);
            }
        }
    }

    /// <summary>
    /// Accepts exactly one file whose name matches a supported import format and returns it. Two
    /// files, no match, or an exception while reading the formats all give an empty string.
    /// </summary>
    private string GetBundleFile(string[] fileNames)
    {
        if (fileNames.Length == 1)
        {
            var filename = fileNames[0];
            try
            {
                var supportedFormats = QueryProjectImportFormatService.Execute(Session).GetSupportedFormats();
                foreach (var format in supportedFormats)
                {
                    if (format.IsMatchingFormat(filename))
                    {
                        return filename;
                    }
                }
            }
            catch (System.Exception)
            {
                return string.Empty;
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// Shared by DragEnter and DragOver. It shows the copy cursor only for a file GetBundleFile
    /// accepts and always marks the event handled.
    /// </summary>
    public void QueryDrag(System.Windows.DragEventArgs e)
    {
        if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))
        {
            var filenames = (string[])e.Data.GetData(System.Windows.DataFormats.FileDrop, false);
            if (string.IsNullOrEmpty(GetBundleFile(filenames)))
            {
                e.Effects = System.Windows.DragDropEffects.None;
            }
            else
            {
                e.Effects = System.Windows.DragDropEffects.Copy;
            }
        }
        else
        {
            e.Effects = System.Windows.DragDropEffects.None;
        }

        e.Handled = true;
    }
    #region IWindow

    /// <summary>
    /// Does nothing while a close is already running. Otherwise it closes the owning window, which
    /// calls OnMainWindowClosing and OnMainWindowClosed.
    /// </summary>
    void IWindow.Close()
    {
        if (IsClosing)
        {
            return;
        }

        if (Window == null)
        {
            throw new System.InvalidOperationException("The Welcome Window has been discarded.".NlsNeutral());
        }

        Window.Close();
    }

    /// <summary>
    /// Backing events for IWindow.Closing and IWindow.Closed; they are raised from the
    /// IMainWindowContent close handlers, not by this control.
    /// </summary>
    private event System.ComponentModel.CancelEventHandler Closing;
    event System.ComponentModel.CancelEventHandler IWindow.Closing
    {
        add => Closing += value;
        remove => Closing -= value;
    }

    private event System.EventHandler Closed;
    event System.EventHandler IWindow.Closed
    {
        add => Closed += value;
        remove => Closed -= value;
    }

    System.Windows.Window IWindow.InternalWindow => Window;

    #endregion

    #region IMainWindowContent

    ApplicationUiSession IMainWindowContent.ApplicationUiSession => Session;

    ProjectUiSession IMainWindowContent.ProjectUiSession => null;

    /// <summary>
    /// Subscribers to Closing can cancel first. If none do, the session decides through
    /// InternalPrepareClose, which raises PrepareClosing. The position is saved only when the close
    /// goes ahead, and a cancel resets IsClosing.
    /// </summary>
    void IMainWindowContent.OnMainWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        IsClosing = true;
        if (Closing != null)
        {
            Closing.Invoke(this, e);
        }

        if (!e.Cancel)
        {
            e.Cancel = !Session.InternalPrepareClose();
        }

        if (e.Cancel)
        {
            IsClosing = false;
        }
        else
        {
            SavePosition();
        }
    }

    /// <summary>
    /// After this, Session is null, so members that use it must not be called again; IsClosing is
    /// reset for a possible reuse.
    /// </summary>
    void IMainWindowContent.OnMainWindowClosed(object sender, System.EventArgs e)
    {
        if (Closed != null)
        {
            Closed.Invoke(this, e);
        }

        Session.Dispose();
        Session = null;
        IsClosing = false;
    }

    void IMainWindowContent.OnMainWindowActivated(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Uses SessionImplementation because Session may already be null after closing.
    /// </summary>
    void IMainWindowContent.OnClipboardUpdated()
    {
        SessionImplementation?.OnClipboardUpdated();
    }

    /// <summary>
    /// Lets the main window attach or detach itself, which changes IsActive and whether UiService
    /// works.
    /// </summary>
    MainWindow IMainWindowContent.MainWindow {
        get => Window;
        set => Window = value;
    }
    #endregion

    #region IUiServiceHost

    public bool IsTitleBarVisible => false;

    /// <summary>
    /// Throws instead of returning null, so callers must make sure a window is attached.
    /// </summary>
    public IUiService UiService
    {
        get
        {
            if (Window == null)
            {
                throw new System.InvalidOperationException("UiService is only available when the ProjectControl is shown in a window.".NlsNeutral());
            }

            return Window.UiService;
        }
    }

    #endregion

    #region IHelpInitiator

    public string GetHelpTopic()
    {
        return HelpIdHelper.WelcomeControlId;
    }

    /// <summary>
    /// If the UI service has its own help topic, help is requested for it; otherwise for this
    /// control. If the service is not an IItemWithHelp, nothing is requested.
    /// </summary>
    public void OpenContextHelp()
    {
        if (UiService is IItemWithHelp item)
        {
            if (!string.IsNullOrEmpty(item.GetHelpTopic()))
            {
                ContextHelpHelper.RequestHelp(Session, UiService, false);
            }
            else
            {
                ContextHelpHelper.RequestHelp(Session, this, false);
            }
        }
    }

    private void Help_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
    {
        OpenContextHelp();
    }
    #endregion

    internal void SavePosition()
    {
        // Reads the current window bounds into a FloatingPosition and stores them in the setting
        // that RestorePosition reads.
        var position = FloatingPosition.FromWindow(Window);
        var dictionary = position.SavePosition();
        Session.SetSetting(LastWindowPosition, dictionary);
    }

    void IMainWindowContent.RestorePosition()
    {
        // Prevent the window from being too small.
        Window.MinWidth = 930;
        Window.MinHeight = 710;

        FloatingPosition position;
        if (Session.HasSetting(LastWindowPosition))
        {
            // Restore last position
            position = FloatingPosition.FromSavedPosition(Session.GetSetting(LastWindowPosition), true);
            Window.SetPosition(position, false);
        }
        else
        {
            // Determine the primary monitor
            var width = System.Windows.SystemParameters.PrimaryScreenWidth;
            var height = System.Windows.SystemParameters.PrimaryScreenHeight;
            var windowWidth = 1600;
            var windowHeight = 800;

            //If width is less than 1200px set window size to that of mininmum window size
            if (width < 1200)
            {
                windowWidth = 930;
                windowHeight = 710;
            }
            //Set window size to 1200 x 800
            else if (width < 1920)
            {
                windowWidth = 1200;
                windowHeight = 800;
            }

            // Establish the top-left of the window based on the size of the primary display
            var left = (int)System.Math.Round((width - windowWidth) / 2);
            var top = (int)System.Math.Round((height - windowHeight) / 2);

            position = FloatingPosition.FromNativeCoordinates(left, top, windowWidth, windowHeight);
            Window.SetPosition(position, false);
        }
    }

    /// <summary>
    /// Only sets the tab navigation mode of the resources control; it runs at setup and on every
    /// size change.
    /// </summary>
    private void SetMargins()
    {
        ShowTabableControls();
    }

    private void UpdateProjectListLayout()
    {
        // Parent is only a MainWindow when the control is the window's direct content; otherwise
        // the title is left as it is.
        if (Parent is MainWindow window)
        {
            window.ShowGrayTitle = false;
            window.ShowWhiteTitle = true;
        }
    }

    private void ShowTabableControls()
    {
        // Continue lets Tab move through the resources control's children and then on to the
        // controls after it.
        ResourcesControl.SetValue(System.Windows.Input.KeyboardNavigation.TabNavigationProperty, System.Windows.Input.KeyboardNavigationMode.Continue);
    }
}
