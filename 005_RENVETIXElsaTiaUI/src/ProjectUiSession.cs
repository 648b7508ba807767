/*
 * Ties a project session to its main window and the UI services shown for it. The constructor
 * creates the undo/redo manager and registers services. Project modules and preferences are built
 * lazily on first read and published once with CompareExchange. Closing and disposal hooks run the
 * base logic, then pass the outcome to the owning ApplicationUiSession, whose answer is returned.
 * Registered UI services are kept in one list so they can be disabled and enabled together, and
 * the list is cleared when the session closes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.Model.Core.WorkUnit;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Preferences;
using RENVETIX.ElsaTia.UI.Services;
using System.Diagnostics.CodeAnalysis;

namespace RENVETIX.ElsaTia.UI;

public abstract class ProjectUiSession : ProjectSession, IUiServiceHost
{
    private IMainWindow _MainWindow;

    protected ProjectUiSession( [NotNull] ApplicationUiSession applicationUiSession,
                                [NotNull] ProjectLibrary       projectLibrary,
                                [NotNull] User                 user, [NotNull] IMainWindow mainWindow )
    : base( applicationUiSession, projectLibrary, user, false, false )
    {
        Contract.RequiresNotNull( applicationUiSession, nameof( applicationUiSession ) );
        Contract.RequiresNotNull( mainWindow,           nameof( mainWindow ) );

        ApplicationUiSession = applicationUiSession;
        MainWindow           = mainWindow;

        // The manager receives this session and is assigned before RegisterServices runs, so
        // GetUndoRedoManager already returns it during service registration.
        UndoRedoManager = new UndoRedoManager( this );

        ServiceRegistrations.RegisterServices( this );
    }

    public IMainWindow MainWindow
    {
        [DebuggerStepThrough]
        get
        {
            // Reading the window goes through CheckDisposed. MainWindowOrNull reads the field
            // without that check, and OnClosed uses it.
            CheckDisposed();

            return _MainWindow;
        }
        set => _MainWindow = value;
    }

    public IMainWindow MainWindowOrNull => _MainWindow;

    private List<IProjectModule> _ProjectModules;

    public IReadOnlyList<IProjectModule> ProjectModules
    {
        get
        {
            // Every module is created before any is initialized, so Initialize runs with the full
            // set in place; plugins that return null are skipped. If two threads build lists at
            // once, CompareExchange keeps the first one published and both threads return that
            // list.
            var projectModules = Volatile.Read( ref _ProjectModules );

            if ( projectModules == null )
            {
                var plugins = ApplicationUiSession.UiPlugins;
                var modules = new List<IProjectModule>();

                foreach ( var plugin in plugins )
                {
                    var module = plugin.InstantiateProjectModule( this );
                    if ( module != null )
                    {
                        modules.Add( module );
                    }
                }

                foreach ( var module in modules )
                {
                    module.Initialize( this );
                }

                Interlocked.CompareExchange( ref _ProjectModules, modules, null );

                projectModules = Volatile.Read( ref _ProjectModules );
            }

            // A new read-only wrapper is made on each read, so callers cannot add or remove
            // modules through it.
            return projectModules.AsReadOnly();
        }
    }

    public ApplicationUiSession ApplicationUiSession { get; }

    public UndoRedoManager UndoRedoManager { get; }

    public Dispatcher Dispatcher => ApplicationUiSession.Dispatcher;

    protected internal override UndoRedoManager GetUndoRedoManager()
    {
        return UndoRedoManager;
    }

    protected internal override bool OnPrepareClosing( bool canCancel )
    {
        // The base result is inverted into canNotCancel, and the application session's answer is
        // what the caller receives.
        var canNotCancel = !base.OnPrepareClosing( canCancel );

        return ApplicationUiSession.OnProjectUiSessionPrepareClosing( this, canCancel, canNotCancel );
    }

    protected internal override bool OnClosing( bool canCancel )
    {
        var canNotCancel = !base.OnClosing( canCancel );

        return ApplicationUiSession.OnProjectUiSessionClosing( this, canCancel, canNotCancel );
    }

    protected override void OnClosed()
    {
        base.OnClosed();

        // The application session is told first; then services are forgotten, the window is closed
        // and detached, and statistics are reported last.
        ApplicationUiSession.OnProjectUiSessionClosed( this );
        _RegisteredUiServices.Clear();

        if ( MainWindowOrNull != null )
        {
            MainWindowOrNull.Close();
        }

        MainWindow = null;

        Model.BusinessModel.ApplicationLifecycle.ProjectStatistics.ReportProjectClosed( CurrentLibrary, ApplicationUiSession );
    }

    protected override void OnDisposed()
    {
        base.OnDisposed();

        ApplicationUiSession.OnProjectUiSessionDisposed( this );
    }

    protected override void OnDisposedFinal()
    {
        // The application session is notified before the base final disposal runs, which is the
        // reverse of the order in OnDisposed.
        ApplicationUiSession.OnProjectUiSessionDisposedFinal( this );

        base.OnDisposedFinal();
    }


    private readonly List<IUiService> _RegisteredUiServices = new();

    public void CheckAutomaticIntegrityCheckResults( IUiService uiService )
    {
        var integrityCheckResults = GetAutomaticIntegrityCheckResults();

        // Throws SanityCheckFailedException carrying the results when at least one result is
        // present; a null or empty result returns normally.
        if ( integrityCheckResults is { Length: > 0 } )
        {
            throw new SanityCheckFailedException( integrityCheckResults );
        }
    }

    public IReadOnlyCollection<IUiService> RegisteredUiServices => _RegisteredUiServices;

    public void RegisterUiService( IUiService uiService )
    {
        // Null and already registered services are ignored, so each service appears in the list at
        // most once.
        if ( uiService != null && !_RegisteredUiServices.Contains( uiService ) )
        {
            _RegisteredUiServices.Add( uiService );
        }
    }

    public void UnregisterUiService( IUiService uiService )
    {
        if ( uiService != null )
        {
            _RegisteredUiServices.Remove( uiService );
        }
    }

    public void DisableWindows()
    {
        foreach ( var uiService in RegisteredUiServices )
        {
            uiService.Disable();
        }
    }

    public void EnableWindows()
    {
        foreach ( var uiService in RegisteredUiServices )
        {
            uiService.Enable();
        }
    }

    private ProjectPreferences _Preferences;

    public ProjectPreferences Preferences
    {
        get
        {
            if ( _Preferences != null )
            {
                return _Preferences;
            }

            // Preferences are loaded through the main window's UI service. If another thread
            // stored preferences first, CompareExchange keeps that instance and it is returned.
            var preferences = GetProjectPreferencesService.Execute( this, MainWindow.UiService );

            Interlocked.CompareExchange( ref _Preferences, preferences, null );

            return Volatile.Read( ref _Preferences );
        }
    }

    public IUiService UiService => MainWindow.UiService;

    internal DragDropData InternalCurrentClipboardData;
}
