/*
 * Represents one open project library bound to an application session and a user, and manages its
 * life cycle. Construction registers services, then closing runs through a PrepareClosing stage
 * and a Closing stage, either of which can be cancelled. Disposal saves settings, raises Closed
 * and Disposed to local handlers and to the ApplicationSession, and releases the library. Project
 * settings are loaded lazily from the application's local library as one map keyed by user id,
 * with Guid.Empty holding the shared values, and are written back by SaveSettings. Loading can run
 * a version-gated integrity check, whose outcome is packed into a shared setting, and a library
 * migration inside a work unit.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Migration;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services;
using RENVETIX.ElsaTia.Model.Settings;
namespace RENVETIX.ElsaTia.Model.Core;
public class ProjectSession : Session, ISession
{
    /// <summary>
    /// The library that this session is connected with.
    /// </summary>
    /// <remarks>The value of this property is required to make the session work completely.</remarks>
    private ProjectLibrary _CurrentLibrary;

    /// <summary>
    /// Attributed user when no acting override is active; the constructor falls back to
    /// library.RootUser when no user is passed.
    /// </summary>
    private User _CurrentUser;

    /// <summary>
    /// Callbacks shared by every session in the process: each new session runs all of them after
    /// the built-in registrations, so an action added later affects only sessions created
    /// afterwards. ConcurrentBag gives no ordering among these actions.
    /// </summary>
    private static readonly ConcurrentBag<Action<ProjectSession>> RegisterServicesClients = new ConcurrentBag<Action<ProjectSession>>();

    public ApplicationSession ApplicationSession { get; }

    /// <summary>
    /// Null once the library field is null, for example after disposal clears it; reading it goes
    /// through CurrentLibrary and so through CheckDisposed.
    /// </summary>
    public Project Project => CurrentLibrary?.Project;

    public ProjectLibrary CurrentLibrary
    {
        get
        {
            CheckDisposed();
            return _CurrentLibrary;
        }
    }

    public User CurrentUser
    {
        get => _CurrentUser;
        set
        {
            // Compares references, so assigning an equal but distinct User object still raises
            // PropertyChanged, while reassigning the same instance does not.
            var changed = !ReferenceEquals(_CurrentUser, value);
            _CurrentUser = value;
            if (changed) OnPropertyChanged(nameof(CurrentUser));
        }
    }

    /// <summary>
    /// The user that services and model writes should be attributed to:
    /// an active <see cref="RENVETIX.ElsaTia.Model.Collaboration.ActingUserWriteScope"/> override if one is in scope,
    /// otherwise <see cref="CurrentUser"/>.
    /// </summary>
    public User ActingUser => ActingUserScope.ActingOverrideFor(this) ?? CurrentUser;

    /// <summary>
    /// Pushes a temporary acting override onto the async-flow stack via <see cref="ActingUserScope"/>.
    /// Internal — the wrapper <c>ActingUserWriteScope.OpenAsync</c> in the Model.Collaboration
    /// namespace is the production entry point.
    /// </summary>
    internal IDisposable PushActingUser(User principal)
    {
        // A null principal is rejected before anything is pushed onto the scope stack.
        Common.Contract.RequiresNotNull(principal, nameof(principal));
        return ActingUserScope.Push(this, principal);
    }

    /// <summary>
    /// Suspends any active acting override for this project session for the lifetime of the returned scope,
    /// so that operations performed inside see <see cref="ActingUser"/> == <see cref="CurrentUser"/>.
    /// The wrapper <c>ActingUserWriteScope.Suspend</c> in the Model.Collaboration namespace is
    /// the production entry point.
    /// </summary>
    public IDisposable SuspendActing()
    {
        return ActingUserScope.Suspend(this);
    }

    public ExecutionStatistics ExecutionStatistics { get; }

    public bool CloudSyncInProgress { get; }

    public bool IsTemporary { get; private set; }

    /// <summary>
    /// By default, check integrity of library when loading.
    /// However, if the library is the main library of a cache, we need to skip the check
    /// to avoid recursive checking.
    /// </summary>
    internal bool CheckLibraryOnLoad = true;

    protected internal ProjectSession
        (ApplicationSession applicationSession, ProjectLibrary library
        , User user, bool addCloudSyncProjectIgnoreSetting = false, bool isTemporary = false)
    {
        Common.Contract.RequiresNotNull(applicationSession, nameof(applicationSession));
        Common.Contract.RequiresNotNull(library, nameof(library));

        // Counts instances for diagnostics; the finalizer decrements it.
        applicationSession.DiagnosticProjectSessionInstances++;

        ApplicationSession = applicationSession;
        _CurrentLibrary = library;
        CurrentUser = user ?? library.RootUser;

        ExecutionStatistics = new ExecutionStatistics();
        // Built-in services are registered first, so the client actions below run after them.
        ServiceRegistrations.RegisterServices(this);
        foreach (var action in RegisterServicesClients)
        {
            action(this);
        }

        CloudSyncInProgress = addCloudSyncProjectIgnoreSetting;
        IsTemporary = isTemporary;
        CutCopyPasteManager = new RENVETIX.ElsaTia.Common.CutCopyPasteCommandManager();
        // Project may be null, in which case filter initialization is skipped.
        library.Project?.InitializeFilters();
    }

    public bool Close()
    {
        // A cancelled close leaves the session Active and undisposed and returns false.
        if (!InternalClose(CanCancelDefault))
            return false;
        Dispose();
        return true;
    }

    /// <summary>
    /// See comment in <see cref="ISession.InternalPrepareClose"/>.
    /// </summary>
    /// <returns></returns>
    public bool InternalPrepareClose()
    {
        // A session that is already closing, closed or disposed reports success without running
        // the close stages again, so it avoids the exception InternalClose throws for non-Active
        // states.
        if (State != SessionState.Active)
            return true;
        return InternalClose(CanCancelDefault);
    }

    private bool InternalClose(bool canCancel)
    {
        // Only an Active session can be closed; closing again throws here.
        if (State != SessionState.Active)
            throw new InvalidOperationException(string.Format("Cannot close session that is in state {0}".NlsNeutral(), State));

        // State moves Active, then PrepareClosing, then Closing, then Closed; a cancel at either
        // stage puts the state back to Active so the session stays usable.
        State = SessionState.PrepareClosing;
        if (!OnPrepareClosing(canCancel))
        {
            State = SessionState.Active;
            return false;
        }

        State = SessionState.Closing;
        if (!OnClosing(canCancel))
        {
            State = SessionState.Active;
            return false;
        }
        State = SessionState.Closed;
        return true;
    }

    public override void Dispose()
    {
        Dispose(true);
    }

    ~ProjectSession()
    {
        Dispose(false);
        // The constructor may have thrown before ApplicationSession was assigned, and the
        // finalizer still runs on such an object, hence the null check.
        if (ApplicationSession != null) ApplicationSession.DiagnosticProjectSessionInstances--;
    }

    protected virtual void Dispose(bool disposing)
    {
        // Makes repeated Dispose calls, including a later finalizer run, do nothing.
        if ((State == SessionState.Disposing) || (State == SessionState.Disposed))
            return;

        // An Active session is first closed with canCancel false; its result is ignored, so
        // disposal goes on even if a stage reports cancellation. The finalizer path skips this and
        // touches no other managed objects.
        if (disposing && State == SessionState.Active)
        {
            InternalClose(false);
        }

        State = SessionState.Disposing;
        if (disposing)
        {
            // Order matters here: SaveSettings reads CurrentLibrary.Uuid and DeleteTempLibrary
            // reads the library's WorkCopyInfo, so both run before the library is disposed.
            SaveSettings();
            OnClosed();
            if (IsTemporary)
            {
                DeleteTempLibrary();
            }
            if (_CurrentLibrary != null)
            {
                _CurrentLibrary.Dispose();
            }
            // After this point Project returns null once the library field is cleared below.
            State = SessionState.Disposed; // must be set before OnDisposed so callbacks can detect the session is disposed
            OnDisposed();
            OnDisposedFinal();
            _CurrentLibrary = null;
        }
        else
        {
            // On the finalizer path only the state changes; settings, events and the library are
            // left alone.
            State = SessionState.Disposed;
        }
    }

    private void DeleteTempLibrary()
    {
        // Deletes the work copy file of a temporary session; any failure, such as a missing or
        // locked file, is swallowed so disposal continues.
        var txn = _CurrentLibrary.WorkCopyInfo;
        try
        {
            System.IO.File.Delete(txn.WorkCopyPath);
        }
        catch (Exception) { }
    }

    protected internal virtual bool OnPrepareClosing(bool canCancel)
    {
        // Calls will return true if IsCancelled but we also want to check incoming cancellation
        var incomingCancellation = !OnRequestSave(RequestSaveReason.Close, canCancel);

        // The delegate is copied to a local so an unsubscribe between the null check and the call
        // cannot cause a null invocation.
        var eventHandler = PrepareClosing;
        if (eventHandler != null)
        {
            var eventArgs = new CloseProjectSessionEventArgs(this, canCancel);
            // Simply map our incoming cancellation from OnRequestSave into this newly
            // created event args; easier for handling
            if (canCancel && incomingCancellation)
                eventArgs.Cancel();
            eventHandler(this, eventArgs);
            incomingCancellation = eventArgs.IsCancelled;
        }
        // The ApplicationSession has the final say: true lets InternalClose move on to Closing,
        // and false makes it return the session to Active.
        return ApplicationSession.OnProjectSessionPrepareClosing
            (this, canCancel, incomingCancellation);
    }

    protected internal virtual bool OnClosing(bool canCancel)
    {
        var cancelled = false;
        var eventHandler = Closing;
        if (eventHandler != null)
        {
            var eventArgs = new CloseProjectSessionEventArgs(this, canCancel);
            eventHandler(this, eventArgs);
            cancelled = eventArgs.IsCancelled;
        }
        // Same pattern as the prepare stage, but without a save request; the handlers' IsCancelled
        // goes to the ApplicationSession, which decides.
        return ApplicationSession.OnProjectSessionClosing
            (this, canCancel, cancelled);
    }

    protected virtual void OnClosed()
    {
        var eventHandler = Closed;
        // Local Closed handlers run before the ApplicationSession is told.
        if (eventHandler != null) eventHandler(this, EventArgs.Empty);
        ApplicationSession.OnProjectSessionClosed(this);
    }

    protected virtual void OnDisposed()
    {
        var eventHandler = Disposed;
        if (eventHandler != null) eventHandler(this, EventArgs.Empty);
        ApplicationSession.OnProjectSessionDisposed(this);
    }

    protected virtual void OnDisposedFinal()
    {
        ApplicationSession.OnProjectSessionDisposedFinal(this);
    }

    /// <summary>
    /// Taken from the ApplicationSession, so all its project sessions share the same default.
    /// </summary>
    protected internal virtual bool CanCancelDefault => ApplicationSession.CanCancelDefault;

    public event EventHandler<RequestSaveEventArgs> RequestSave;

    public bool OnRequestSave(RequestSaveReason reason)
    {
        return OnRequestSave(reason, CanCancelDefault);
    }

    public bool OnRequestSave(RequestSaveReason reason, bool canCancel)
    {
        var requestSave = RequestSave;
        // With no subscribers, saving counts as allowed.
        if (requestSave == null) return true;
        var evtArgs = new RequestSaveEventArgs(this, canCancel, reason);
        requestSave(this, evtArgs);
        return !evtArgs.IsCancelled;
    }

    public void RequestAutoSave()
    {
        // The request cannot be cancelled, and the result is discarded.
        OnRequestSave(RequestSaveReason.AutoSave, false);
    }

    public event EventHandler<CloseProjectSessionEventArgs> PrepareClosing;
    public event EventHandler<CloseProjectSessionEventArgs> Closing;
    public event EventHandler Closed;
    public event EventHandler Disposed;

    private LastAssignedCodes _LastAssignedCodes;
    public LastAssignedCodes LastAssignedCodes
    {
        get
        {
            // Created on first access and then kept for the session's lifetime.
            if (_LastAssignedCodes == null)
                _LastAssignedCodes = new LastAssignedCodes(this);
            return _LastAssignedCodes;
        }
    }

    /// <summary>
    /// The most recently used tags, ordered by usage.
    /// </summary>
    public IEnumerable<Tag> LastUsedTags => LastAssignedCodes.LastUsedTags;

    /// <summary>
    /// Stays null unless InitializeUndoRedoManagerForTesting runs; derived sessions can supply
    /// their own manager by overriding GetUndoRedoManager.
    /// </summary>
    private UndoRedoManager UndoRedoManagerX = null;

    protected internal virtual UndoRedoManager GetUndoRedoManager() => UndoRedoManagerX;

    public void InitializeUndoRedoManagerForTesting()
    {
        // Does nothing when a manager already exists, whether from an earlier call or from an
        // override of GetUndoRedoManager.
        if (GetUndoRedoManager() != null)
            return;

        UndoRedoManagerX = new UndoRedoManager(this);
    }

    public static void AddServiceRegistrationAction(Action<ProjectSession> action)
    {
        Common.Contract.RequiresNotNull(action, nameof(action));
        RegisterServicesClients.Add(action);
    }

    public IContentReadAccess GetContentReadAccess(MediaContentHandle handle)
    {
        // Handles whose location type the library cannot serve are passed to the application
        // session.
        if (!CurrentLibrary.SupportsLocationTypeOn(handle))
            return ApplicationSession.GetContentReadAccess(handle);

        return CurrentLibrary.GetReadContentAccess(handle);
    }

    /// <summary>
    /// A null medium throws when its handle is read.
    /// </summary>
    public IContentReadAccess GetContentReadAccess(CoreModel.Medium medium) => GetContentReadAccess(medium.CurrentContentHandle);

    /// <summary>
    /// Inspired by <see cref="ISession.GetImageAccessor"/>.
    /// </summary>
    /// <param name="medium"></param>
    public Common.Content.IDocumentContentAccessor GetDocumentContentAccessor(CoreModel.Medium medium, bool checkIfContentExists = false)
    {
        Common.Contract.RequiresNotNull(medium, nameof(medium));
        var readAccess = GetContentReadAccess(medium);

        if (checkIfContentExists)
        {
            // When checking, a missing reader or missing content yields null; without the check,
            // an accessor is built even around a null reader.
            if (readAccess == null || !readAccess.ContentExists())
                return null;
        }

        return new DocumentContentAccessor(readAccess, ApplicationSession.Id, Id, Project.Id, medium.Id);
    }

    public MediaAttachmentBridge GetMediaAttachmentBridge(MediaContentHandle handleOfMedium, MediaAttachmentDescriptor attachmentDescriptor)
    {
        return ApplicationSession.GetMediaAttachmentBridge(handleOfMedium, attachmentDescriptor);
    }

    public RENVETIX.ElsaTia.Common.CutCopyPasteCommandManager CutCopyPasteManager { get; private set; }

    #region Project Settings

    private IDictionary<Guid, ProjectSettingValue> _SharedSettingValues;
    internal IDictionary<Guid, ProjectSettingValue> SharedSettingValues
    {
        get
        {
            // A lock-free lazy load. The shared map lives under Guid.Empty in AllSettingValues,
            // and an empty concurrent map is used if it is absent; that map is only put into
            // AllSettingValues by SaveSettings. CompareExchange keeps the first stored map when
            // threads race, so every caller gets the same instance.
            var result = Volatile.Read(ref _SharedSettingValues);
            if (result != null)
                return result;
            AllSettingValues.TryGetValue(Guid.Empty, out result);
            if (result == null)
                result = new ConcurrentDictionary<Guid, ProjectSettingValue>();
            Interlocked.CompareExchange(ref _SharedSettingValues, result, null);
            return Volatile.Read(ref _SharedSettingValues);
        }
    }

    private IDictionary<Guid, ProjectSettingValue> _UserSettingValues;
    private Guid _UserSettingValuesUserId;
    internal IDictionary<Guid, ProjectSettingValue> UserSettingValues
    {
        get
        {
            var result = Volatile.Read(ref _UserSettingValues);
            if (result != null)
                return result;
            // Keyed by the user current at first access; the id is remembered so a later save goes
            // under that same id even if CurrentUser changes afterwards.
            var userId = CurrentUser.Id;
            AllSettingValues.TryGetValue(userId, out result);
            if (result == null)
                result = new ConcurrentDictionary<Guid, ProjectSettingValue>();
            // Only the thread whose map was stored records the user id.
            if (Interlocked.CompareExchange(ref _UserSettingValues, result, null) == null)
                _UserSettingValuesUserId = userId;
            return Volatile.Read(ref _UserSettingValues);
        }
    }

    private IDictionary<Guid, IDictionary<Guid, ProjectSettingValue>> _AllSettingValues;
    internal IDictionary<Guid, IDictionary<Guid, ProjectSettingValue>> AllSettingValues
    {
        get
        {
            var result = Volatile.Read(ref _AllSettingValues);
            if (result != null)
                return result;
            // Read once per session from the application's local library, keyed by this library's
            // Uuid.
            result = ApplicationSession.LocalLibrary.GetProjectSettingValues(CurrentLibrary.Uuid);
            Interlocked.CompareExchange(ref _AllSettingValues, result, null);
            return Volatile.Read(ref _AllSettingValues);
        }
    }

    internal void SaveSettings()
    {
        var shared = Volatile.Read(ref _SharedSettingValues);
        var user = Volatile.Read(ref _UserSettingValues);
        // If neither map was ever read, nothing is loaded or written.
        if (shared == null && user == null)
            return; // Nothing loaded, don't even check delayed save

        // The loaded maps are put back into the full map under their keys and the whole map is
        // saved, so other users' entries are kept.
        var values = AllSettingValues;
        if (shared != null)
            values[Guid.Empty] = shared;
        if (user != null)
            values[_UserSettingValuesUserId] = user;
        ApplicationSession.LocalLibrary.SaveProjectSettingValues(CurrentLibrary.Uuid, values);
    }

    public TValue GetSetting<TValue>(ProjectSetting<TValue> projectSetting)
    {
        Common.Contract.RequiresNotNull(projectSetting, nameof(projectSetting));

        // Reading, writing, removal and presence checks are all delegated to the setting object,
        // which works against this session's maps.
        return projectSetting.GetValue(this);
    }

    public void SetSetting<TValue>(ProjectSetting<TValue> projectSetting, TValue value)
    {
        Common.Contract.RequiresNotNull(projectSetting, nameof(projectSetting));

        projectSetting.SetValue(this, value);
    }

    public void RemoveSetting<TValue>(ProjectSetting<TValue> projectSetting)
    {
        Common.Contract.RequiresNotNull(projectSetting, nameof(projectSetting));

        projectSetting.RemoveValue(this);
    }

    public bool HasSetting<TValue>(ProjectSetting<TValue> projectSetting)
    {
        Common.Contract.RequiresNotNull(projectSetting, nameof(projectSetting));

        return projectSetting.HasValue(this);
    }

    #endregion Project Settings


    /// <summary>
    /// For the definition of project session startup parameters, refer to its class definition.
    /// See also <see cref="ApplicationSession.OpenProjectSessionWorker"/> all-encompassing validation of these parameters.
    /// </summary>
    /// <param name="startupParameters"></param>
    protected internal virtual void CheckIntegrityOnLoad(ProjectSessionStartupParameters startupParameters)
    {
        // When skipped, IntegrityCheckOutcome keeps its default, NeverRun.
        if (!CheckLibraryOnLoad) 
            return;

        try
        {
            // One int packs minor version, build, check type and outcome; the packing is shown
            // below.
            var packedLastCheckInfo = GetSetting(LastCheckInfoSetting);
            IntegrityCheckResultHelper.GetLastCheckInfo
                (packedLastCheckInfo, out var lastOutcome, out var lastCheckType, out var lastRevision, out var lastMinor);
            // Major and Revision come from the running version, so only minor and build decide
            // whether the version differs.
            var lastRunOnVersion = new Version(ApplicationInformation.Version.Major, lastMinor, lastRevision,
                ApplicationInformation.Version.Revision);

            // The previous outcome is visible while the check runs and is then replaced by the new
            // one, which is NeverRun when no check was needed.
            IntegrityCheckOutcome = lastOutcome;
            lastOutcome = CheckIntegrityOnLoad(lastRunOnVersion, lastOutcome, startupParameters);
            IntegrityCheckOutcome = lastOutcome;

            // A skipped check leaves the stored info as it was.
            if (lastOutcome != IntegrityCheckOutcomeEnum.NeverRun)
            {
                // Store new check info in settings
                packedLastCheckInfo =
                    ApplicationInformation.Version.Minor << 24 | ApplicationInformation.Version.Build << 8 |
                    (int) lastCheckType << 4 | (int) lastOutcome;
                SetSetting(LastCheckInfoSetting, packedLastCheckInfo);
                // Saved at once rather than at disposal.
                SaveSettings();
            }
        }
        catch (Exception)
        {
            // Any failure, including in reading or saving settings, marks the outcome Crashed
            // without rethrowing, so loading continues.
            IntegrityCheckOutcome = IntegrityCheckOutcomeEnum.Crashed;
            Common.Telemetry.Interfaces.ITelemetry.TrackTrace("IntegrityCheck - Crashed Outer", Common.Telemetry.SeverityLevel.Error, (IDictionary<string, string>)null);
        }
    }

    protected internal virtual IntegrityCheckOutcomeEnum CheckIntegrityOnLoad(Version lastRunOnVersion, IntegrityCheckOutcomeEnum lastOutcome, ProjectSessionStartupParameters startupParameters)
    {
        // Checks when nothing is recorded or the running minor or build differs, for example
        // recorded 5.300 and running 5.301; otherwise NeverRun is returned to mean skipped.
        if (lastOutcome == IntegrityCheckOutcomeEnum.NeverRun || lastRunOnVersion != ApplicationInformation.Version)
            return CheckIntegrityOnLoadWorker("IntegrityCheck".NlsNeutral(), false, startupParameters);
        return IntegrityCheckOutcomeEnum.NeverRun;
    }

    /// <summary>
    /// These values sit in the low four bits of LastCheckInfoSetting, so renumbering them would
    /// misread stored results.
    /// </summary>
    public enum IntegrityCheckOutcomeEnum // Must be same values that we store in project settings
    {
        NeverRun = 0, Succeded = 1, Failed = 2, Crashed = 3
    }

    protected internal IntegrityCheckOutcomeEnum CheckIntegrityOnLoadWorker
        (string telemetryPrefix, bool storeFailureDetails, ProjectSessionStartupParameters startupParameters)
    {
        IntegrityCheckOutcomeEnum outcomeId;
        try
        {
            var checkType = IntegrityCheckResult.IntegrityCheckType.DataThenModelIntegrity;

            // The work client may be null, in which case no status text is shown.
            var wc = startupParameters.GetWorkClientForCheckIntegrity();
            if (wc != null)
            {
                wc.StatusText = I18N.UiStrings.ProjectSession__Checking_Project_Integrity〳Ellipsis〵.UiString();
            }
            var result = IntegrityCheckResult.CheckIntegrity(this, checkType, wc);
            // Detailed results are kept on IntegrityCheckResults only when asked for; the load
            // path passes false.
            if (storeFailureDetails)
                IntegrityCheckResults = result;

            // An empty result array means every check passed.
            if (result.Length == 0)
            {
                Common.Telemetry.Interfaces.ITelemetry.TrackTrace(telemetryPrefix, Common.Telemetry.SeverityLevel.Information,
                    new[] { ("Result".NlsNeutral(), "OK".NlsNeutral()) });
                outcomeId = IntegrityCheckOutcomeEnum.Succeded;
            }
            else
            {
                var telemetryProperties = new Dictionary<string, string>();
                telemetryProperties.Add("Result".NlsNeutral(), "Failed".NlsNeutral());
                // Need to aggregate results for telemetry to work
                var sanityChecks = new Dictionary<string, HashSet<string>>();
                foreach (var x in result)
                {
                    foreach (var o in x.FailedObjects)
                    {
                        foreach (var f in o.Failures)
                        {
                            var text = string.Format("{0} - {1}".NlsNeutral(), f.Failure, f.AdditionalInformation);
                            sanityChecks.GetOrAddValue(x.ObjectType.Name,
                                    (_) => new HashSet<string>(StringComparer.Ordinal))
                                .Add(text);
                        }
                    }
                }
                
                // Limits the telemetry to at most 15 object types, each with at most 20 messages
                // joined by CRLF.
                foreach (var x in sanityChecks.Take(15))
                {
                    var messages = string.Join("\r\n".NlsNeutral(), x.Value.Take(20));
                    telemetryProperties.Add($"SanityCheckFailed-{x.Key}", messages);
                }

                Common.Telemetry.Interfaces.ITelemetry.TrackTrace(telemetryPrefix,
                    Common.Telemetry.SeverityLevel.Warning, telemetryProperties);
                outcomeId = IntegrityCheckOutcomeEnum.Failed;
            }
        }
        catch (Exception)
        {
            // Exceptions from the check are reported as Crashed rather than propagated.
            Common.Telemetry.Interfaces.ITelemetry.TrackTrace(telemetryPrefix, Common.Telemetry.SeverityLevel.Error,
                new[] { ("Result".NlsNeutral(), "Crashed".NlsNeutral()) });
            outcomeId = IntegrityCheckOutcomeEnum.Crashed;
        }

        return outcomeId;
    }

    /// <summary>
    /// A shared, not per-user, integer that holds the packed last check info.
    /// </summary>
    public static readonly SharedProjectSetting<int> LastCheckInfoSetting =
        new SharedProjectSetting<int>(new IntegerSettingDefinition(new Guid("{4EEF22AB-00FC-4B52-81F5-D924CC70A797}".NlsNeutral())));

    public IntegrityCheckOutcomeEnum IntegrityCheckOutcome { get; private set; }
    public IntegrityCheckResult[] IntegrityCheckResults { get; set; }

    /// <summary>
    /// Returned as is by GetAutomaticIntegrityCheckResults; null after a reset.
    /// </summary>
    internal IntegrityCheckResult[] AutomaticIntegrityCheckResults;

    public void ResetAutomaticIntegrityCheckResults()
    {
        AutomaticIntegrityCheckResults = null;
    }

    public IntegrityCheckResult[] GetAutomaticIntegrityCheckResults()
    {
        return AutomaticIntegrityCheckResults;
    }

    #region Migration

    /// <summary>
    /// Migrates the project to the latest version, if necessary.
    /// </summary>
    protected internal virtual void MigrateProjectLibrary(ProjectSessionStartupParameters startupParameters)
    {
        // Runs in a work unit with sanity checks turned off. The unit completes only when the plan
        // reports ProjectMigrated; any other result, including nothing to migrate, aborts it.
        WorkUnit.ExecuteWork(
            new WorkUnit.ExecuteParameters(ApplicationSession, "Work.MigrateProjectLibrary") { SanityCheck = WorkUnit.SanityCheck.Never, ThrowExceptionIfSanityCheckFails = false, WorkClient = startupParameters.GetWorkClientForMigrateProjectLibrary() },
            wu => MigrateProjectLibraryWorker(wu) == ProjectMigrationPlan.ExecuteResult.ProjectMigrated
                            ? WorkUnit.WorkOutcome.Completed
                            : WorkUnit.WorkOutcome.Aborted);
    }

    /// <summary>
    /// Migrates the project to the latest version, if necessary.
    /// </summary>
    protected ProjectMigrationPlan.ExecuteResult MigrateProjectLibraryWorker(WorkUnit workUnit)
    {
        // Status text is set only for asynchronous work units that carry a client.
        var wc = (workUnit as AsyncWorkUnit)?.AsyncClient;
        if (wc != null)
        {
            wc.StatusText = I18N.UiStrings.ProjectSession__Updating_Project〳Ellipsis〵.UiString();
        }
        var migrationPlan = ProjectMigrationPlan.CreateProjectMigrationPlan(this);
        var result = migrationPlan.ExecutePlan(workUnit);
        // Telemetry is reported after execution, whatever the result.
        migrationPlan.ReportTelemetry();
        return result;
    }

    #endregion

}
