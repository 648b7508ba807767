using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.Core.Licensing;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Product;
using RENVETIX.ElsaTia.Model.Services;
using RENVETIX.ElsaTia.Model.Settings;
namespace RENVETIX.ElsaTia.Model.Core;
/// <summary>
/// The session of the running application: it holds the local library with the application
/// settings, the licence information handed over at startup, the business plugins and every open
/// project session, and it runs work units for its callers.
/// </summary>
public class ApplicationSession : Session
{
    private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Static, so actions added here run for every application session constructed afterwards.
    /// </summary>
    private static readonly ConcurrentBag<Action<ApplicationSession>> RegisterServicesClients = new ConcurrentBag<Action<ApplicationSession>>();

    private readonly List<IBusinessPlugin> _BusinessPlugins = new List<IBusinessPlugin>();

    /// <summary>
    /// Open project sessions; guarded by a lock on the list itself.
    /// </summary>
    private readonly List<ProjectSession> _ProjectSessions = new List<ProjectSession>();

    /// <summary>
    /// The application session created last, or null once it is disposed.
    /// </summary>
    public static ApplicationSession Current { get; private set; }

    /// <summary>
    /// True when the process runs under a unit test host. Decided once, from the assemblies
    /// loaded at first use.
    /// </summary>
    public static bool IsRunningInTestFramework { get; } = DetectTestFramework();

    /// <summary>
    /// The library base directory (local library, project folders, lock).
    /// </summary>
    public string BaseDirectoryPath { get; }

    /// <summary>
    /// The licensing service the session was started with.
    /// </summary>
    public ILicenseService LicenseService { get; }

    /// <summary>
    /// The licence information obtained at startup. It is only passed through: every licence
    /// check (restricted mode, save, open, export) is made on this object by its callers.
    /// </summary>
    public ILicenseInformation License { get; }

    /// <summary>
    /// Product and version of this application, written into exported bundles.
    /// </summary>
    public ProductInfo ProductInfo { get; }

    public IEnumerable<IBusinessPlugin> BusinessPlugins => _BusinessPlugins.AsReadOnly();

    /// <summary>
    /// The local library; set by <see cref="SetProperties"/> during startup.
    /// </summary>
    public LocalLibrary LocalLibrary { get; private set; }

    /// <summary>
    /// Application setting values by setting id, loaded from the local library and written back
    /// when the session is disposed.
    /// </summary>
    internal IDictionary<Guid, ApplicationSettingValue> SettingValues { get; private set; } = new ConcurrentDictionary<Guid, ApplicationSettingValue>();

    /// <summary>
    /// Name of the work unit started last, for diagnostics.
    /// </summary>
    public string LastExecuteWorkName { get; private set; }

    /// <summary>
    /// Number of project session objects created and not yet finalized (diagnostics only).
    /// </summary>
    public int DiagnosticProjectSessionInstances { get; set; }

    public ApplicationSession(string baseDirectoryPath, ILicenseService licenseService, ILicenseInformation license, IEnumerable<IBusinessPlugin> businessPlugins)
    {
        Contract.RequiresNotNull(baseDirectoryPath, nameof(baseDirectoryPath));

        BaseDirectoryPath = baseDirectoryPath;
        LicenseService = licenseService;
        License = license;
        if (businessPlugins != null)
            _BusinessPlugins.AddRange(businessPlugins.ExceptNulls());
        ProductInfo = new ProductInfo(ProductInfo.TextualCreatorId(CreatorId.Windows), ApplicationInformation.Version);

        Current = this;

        // Built-in registrations run first, then the static client actions.
        ServiceRegistrations.RegisterServices(this);
        foreach (var action in RegisterServicesClients)
        {
            action(this);
        }
    }

    public static void AddServiceRegistrationAction(Action<ApplicationSession> action)
    {
        Contract.RequiresNotNull(action, nameof(action));
        RegisterServicesClients.Add(action);
    }

    /// <summary>
    /// Connects the session with its local library and the application setting values read
    /// from it.
    /// </summary>
    protected internal virtual void SetProperties(LocalLibrary localLibrary, IDictionary<Guid, ApplicationSettingValue> settings)
    {
        Contract.RequiresNotNull(localLibrary, nameof(localLibrary));

        LocalLibrary = localLibrary;
        SettingValues = settings ?? new ConcurrentDictionary<Guid, ApplicationSettingValue>();
        OnPropertyChanged(nameof(LocalLibrary));
    }

    #region Application Settings

    /// <summary>
    /// The application setting values currently held by the session.
    /// </summary>
    public IDictionary<Guid, ApplicationSettingValue> GetApplicationSettingValues() => SettingValues;

    public TValue GetSetting<TValue>(ApplicationSetting<TValue> applicationSetting)
    {
        Contract.RequiresNotNull(applicationSetting, nameof(applicationSetting));

        return applicationSetting.GetValue(this);
    }

    public void SetSetting<TValue>(ApplicationSetting<TValue> applicationSetting, TValue value)
    {
        Contract.RequiresNotNull(applicationSetting, nameof(applicationSetting));

        applicationSetting.SetValue(this, value);
    }

    public bool HasSetting<TValue>(ApplicationSetting<TValue> applicationSetting)
    {
        Contract.RequiresNotNull(applicationSetting, nameof(applicationSetting));

        return applicationSetting.HasValue(this);
    }

    private void SaveSettings()
    {
        // Without a local library (startup failed before SetProperties) there is nowhere to save.
        if (LocalLibrary == null)
            return;

        try
        {
            LocalLibrary.SaveApplicationSettingValues(SettingValues);
        }
        catch (Exception ex)
        {
            // Losing changed preferences must not stop the application from closing.
            Log.Error(ex, "Saving the application settings failed".NlsNeutral());
        }
    }

    #endregion

    #region Work

    /// <summary>
    /// Runs the action in a new work unit of this session; the work is committed when the action
    /// returns.
    /// </summary>
    public void ExecuteWork(Action<WorkUnit> action)
    {
        Contract.RequiresNotNull(action, nameof(action));

        WorkUnit.ExecuteWork(new WorkUnit.ExecuteParameters(this), action);
    }

    /// <summary>
    /// Runs the action in a new work unit of this session on the calling thread; the action's
    /// outcome decides whether the work is committed.
    /// </summary>
    public void ExecuteWorkSynchronously(Func<WorkUnit, WorkUnit.WorkOutcome> action)
    {
        Contract.RequiresNotNull(action, nameof(action));

        WorkUnit.ExecuteWork(new WorkUnit.ExecuteParameters(this), action);
    }

    /// <summary>
    /// Runs the action on a background worker and reports exactly one outcome to the client.
    /// </summary>
    public IWorker ExecuteAsynchronously<TResult>(IExecuteAsynchronouslyClient<TResult> client, Func<IWorker, AsyncWorkEventArgs, TResult> action)
    {
        Contract.RequiresNotNull(client, nameof(client));
        Contract.RequiresNotNull(action, nameof(action));
        CheckDisposed();

        return AsyncWorker.ExecuteAsynchronously(
            client,
            action,
            (result, worker, e) => client.OnSuccess(worker, result),
            (worker, e) => client.OnCancel(worker),
            (worker, e) => client.OnError(worker, e.Error));
    }

    internal void SetLastExecuteWorkName(string name)
    {
        LastExecuteWorkName = name;
    }

    #endregion

    #region Content

    /// <summary>
    /// Read access to content that is held by the local library (used for handles that a project
    /// library does not resolve itself).
    /// </summary>
    public IContentReadAccess GetContentReadAccess(MediaContentHandle handle)
    {
        Contract.RequiresNotNull(handle, nameof(handle));

        return LocalLibrary.GetReadContentAccess(handle);
    }

    public MediaAttachmentBridge GetMediaAttachmentBridge(MediaContentHandle handleOfMedium, MediaAttachmentDescriptor attachmentDescriptor)
    {
        return new MediaAttachmentBridge(handleOfMedium, attachmentDescriptor, LocalLibrary, LocalLibrary.CreateContentLocationBasedHandleFor);
    }

    #endregion

    #region Project Sessions

    /// <summary>
    /// Raised after a project session has been created and initialised.
    /// </summary>
    public event EventHandler<ProjectSessionEventArgs> ProjectSessionCreated;

    /// <summary>
    /// A snapshot of the open project sessions.
    /// </summary>
    public IEnumerable<ProjectSession> ProjectSessions
    {
        get
        {
            lock (_ProjectSessions)
            {
                return _ProjectSessions.ToArray();
            }
        }
    }

    /// <summary>
    /// The open project session working on the library, or null.
    /// </summary>
    public ProjectSession GetProjectSession(ProjectLibrary library)
    {
        if (library == null)
            return null;

        // Sessions on their way out are skipped, since a disposed session no longer exposes its
        // library.
        return ProjectSessions.FirstOrDefault(ps => ps.State < SessionState.Disposing && ReferenceEquals(ps.CurrentLibrary, library));
    }

    /// <summary>
    /// The open project session working on the project's library, or null.
    /// </summary>
    public ProjectSession GetProjectSession(Project project)
    {
        return GetProjectSession(project?.Library);
    }

    /// <summary>
    /// Creates, registers and announces a project session on the library. With
    /// <paramref name="initialize"/> the library is checked and migrated as on opening a project;
    /// the business plugins are told about the session in either case.
    /// </summary>
    public ProjectSession CreateProjectSession(ProjectLibrary library, bool initialize = false, bool cloudSyncProjectIgnoreSetting = false)
    {
        Contract.RequiresNotNull(library, nameof(library));
        CheckDisposed();

        var session = new ProjectSession(this, library, null, cloudSyncProjectIgnoreSetting);
        RegisterProjectSession(session);

        var startupParameters = default(ProjectSessionStartupParameters);
        if (initialize)
            InitializeProjectSession(session, startupParameters);
        else
            InitializeBusinessPlugins(session, startupParameters);

        OnProjectSessionCreated(session, startupParameters);
        return session;
    }

    protected internal void RegisterProjectSession(ProjectSession session)
    {
        Contract.RequiresNotNull(session, nameof(session));

        lock (_ProjectSessions)
        {
            if (!_ProjectSessions.Contains(session))
                _ProjectSessions.Add(session);
        }
    }

    /// <summary>
    /// Runs the load-time steps of a project session: the business plugins are told about the
    /// session first, so that the services they register (the migration planners among them) take
    /// part in the integrity check and the migration that follow.
    /// </summary>
    protected internal void InitializeProjectSession(ProjectSession session, ProjectSessionStartupParameters startupParameters)
    {
        Contract.RequiresNotNull(session, nameof(session));

        startupParameters.StartupTimer?.Enter(nameof(ApplicationSession), nameof(InitializeProjectSession));

        InitializeBusinessPlugins(session, startupParameters);

        session.CheckIntegrityOnLoad(startupParameters);
        startupParameters.StartupTimer?.Completed(nameof(ApplicationSession), nameof(InitializeProjectSession), nameof(ProjectSession.CheckIntegrityOnLoad));

        session.MigrateProjectLibrary(startupParameters);
        startupParameters.StartupTimer?.Completed(nameof(ApplicationSession), nameof(InitializeProjectSession), nameof(ProjectSession.MigrateProjectLibrary));
    }

    private void InitializeBusinessPlugins(ProjectSession session, ProjectSessionStartupParameters startupParameters)
    {
        foreach (var plugin in _BusinessPlugins)
        {
            InitializePlugin(startupParameters, plugin, () => plugin.ProjectSessionCreated(session));
        }
    }

    /// <summary>
    /// Runs one plugin hook and reports its duration to the startup timer, if any.
    /// </summary>
    protected void InitializePlugin(ProjectSessionStartupParameters startupParameters, IPlugin plugin, Action action)
    {
        Contract.RequiresNotNull(plugin, nameof(plugin));
        Contract.RequiresNotNull(action, nameof(action));

        var stopwatch = Stopwatch.StartNew();
        action();
        stopwatch.Stop();
        startupParameters.StartupTimer?.PluginInitialized(plugin, stopwatch.Elapsed.TotalMilliseconds);
    }

    protected internal void OnProjectSessionCreated(ProjectSession session, ProjectSessionStartupParameters startupParameters = default)
    {
        Contract.RequiresNotNull(session, nameof(session));

        startupParameters.StartupTimer?.Enter(nameof(ApplicationSession), nameof(OnProjectSessionCreated));
        ProjectSessionCreated?.Invoke(this, new ProjectSessionEventArgs(session));
    }

    /// <summary>
    /// Final decision on closing a project session: a cancellation counts only where cancelling
    /// is allowed. Returns true when the session may close.
    /// </summary>
    protected internal virtual bool OnProjectSessionPrepareClosing(ProjectSession session, bool canCancel, bool cancelled)
    {
        return !(canCancel && cancelled);
    }

    /// <inheritdoc cref="OnProjectSessionPrepareClosing"/>
    protected internal virtual bool OnProjectSessionClosing(ProjectSession session, bool canCancel, bool cancelled)
    {
        return !(canCancel && cancelled);
    }

    protected internal virtual void OnProjectSessionClosed(ProjectSession session)
    {
        Log.Info("Project session closed: {0}".NlsNeutral(), session);
    }

    /// <summary>
    /// A disposed project session is no longer open, so it leaves the list here.
    /// </summary>
    protected internal virtual void OnProjectSessionDisposed(ProjectSession session)
    {
        lock (_ProjectSessions)
        {
            _ProjectSessions.Remove(session);
        }
    }

    /// <summary>
    /// Called last in a project session's disposal; when no project session is left while this
    /// session is still active, <see cref="LastProjectSessionDisposed"/> runs.
    /// </summary>
    protected internal virtual void OnProjectSessionDisposedFinal(ProjectSession session)
    {
        bool noneLeft;
        lock (_ProjectSessions)
        {
            _ProjectSessions.Remove(session);
            noneLeft = _ProjectSessions.Count == 0;
        }

        if (noneLeft && State == SessionState.Active)
            LastProjectSessionDisposed();
    }

    /// <summary>
    /// Hook for subclasses, run when the last open project session has been disposed.
    /// </summary>
    protected virtual void LastProjectSessionDisposed()
    {
        Log.Info("Last project session disposed".NlsNeutral());
    }

    /// <summary>
    /// Whether closing may be cancelled by default (by the user or event handlers).
    /// </summary>
    protected internal virtual bool CanCancelDefault => true;

    #endregion

    #region Closing and Disposal

    /// <summary>
    /// Raised before closing; handlers may cancel when <see cref="CloseApplicationSessionEventArgs.CanCancel"/> is set.
    /// </summary>
    public event EventHandler<CloseApplicationSessionEventArgs> PrepareClosing;

    /// <summary>
    /// Raised when the session closes and the close can no longer be cancelled.
    /// </summary>
    public event EventHandler<CloseApplicationSessionEventArgs> Closing;

    /// <summary>
    /// Raised once the session has been disposed.
    /// </summary>
    public event EventHandler Disposed;

    /// <summary>
    /// Closes every project session and then this session. Returns false, leaving the session
    /// active, when the close was cancelled.
    /// </summary>
    public virtual bool Close()
    {
        if (State != SessionState.Active)
            return State >= SessionState.Closed;

        if (!InternalClose(CanCancelDefault))
            return false;

        Dispose();
        return true;
    }

    /// <summary>
    /// Asks the handlers and every project session whether the application may close, and closes
    /// without disposing when none refuses. Returns false, leaving the session active, when the
    /// close was cancelled; returns true when the session is no longer active.
    /// </summary>
    public bool InternalPrepareClose()
    {
        if (State != SessionState.Active)
            return true;
        return InternalClose(CanCancelDefault);
    }

    private bool InternalClose(bool canCancel)
    {
        State = SessionState.PrepareClosing;

        var args = new CloseApplicationSessionEventArgs(canCancel);
        PrepareClosing?.Invoke(this, args);
        if (canCancel && args.IsCancelled)
        {
            State = SessionState.Active;
            return false;
        }

        // Every project session is asked first; one refusal keeps the application open.
        // Only a cancellable close asks them: their own close would otherwise be cancellable.
        if (canCancel)
        {
            foreach (var projectSession in ProjectSessions)
            {
                if (!projectSession.InternalPrepareClose())
                {
                    State = SessionState.Active;
                    return false;
                }
            }
        }

        State = SessionState.Closing;
        Closing?.Invoke(this, new CloseApplicationSessionEventArgs(false));
        State = SessionState.Closed;
        return true;
    }

    public override void Dispose()
    {
        Dispose(true);
    }

    protected virtual void Dispose(bool disposing)
    {
        // Repeated or re-entrant calls are ignored once disposal has begun.
        if (State == SessionState.Disposing || State == SessionState.Disposed)
            return;

        if (State == SessionState.Active)
            InternalClose(false);

        State = SessionState.Disposing;
        if (disposing)
        {
            foreach (var projectSession in ProjectSessions)
            {
                projectSession.Dispose();
            }

            lock (_ProjectSessions)
            {
                _ProjectSessions.Clear();
            }

            SaveSettings();
        }

        State = SessionState.Disposed;
        if (disposing)
            OnDisposed();

        if (ReferenceEquals(Current, this))
            Current = null;
    }

    protected virtual void OnDisposed()
    {
        Disposed?.Invoke(this, EventArgs.Empty);
    }

    #endregion

    private static bool DetectTestFramework()
    {
        foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
        {
            var name = assembly.FullName;
            if (name == null)
                continue;
            if (name.StartsWith("Microsoft.VisualStudio.TestPlatform.".NlsNeutral(), StringComparison.OrdinalIgnoreCase)
                || name.StartsWith("xunit.".NlsNeutral(), StringComparison.OrdinalIgnoreCase)
                || name.StartsWith("nunit.".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
                return true;
        }
        return false;
    }
}
