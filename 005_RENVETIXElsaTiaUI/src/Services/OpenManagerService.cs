/*
 * Opens or re-activates a docked or floating manager view and records how long each step of that
 * takes. InternalExecute asks the subclass for an existing item; if there is none, OpenNewManager
 * builds one and settles its caption, region, docking and icon. Any requested entities are then
 * handed to the subclass. Timing goes through a startup timer, by default a TelemetryStartupTimer
 * that buffers events and sends them as dependency telemetry once the dispatcher is idle. The
 * abstract subclasses at the end only add static Execute entry points that let the session resolve
 * and run the matching manager service.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Metadata;
using System.Runtime;
using System.Threading.Tasks;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.Model.Core;

#pragma warning disable 618

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class OpenManagerService : ServiceBase<OpenManagerService.Parameters>
{
    /// <summary>
    /// Every field is optional. Unset values fall back to GetCaption, GetWindowOpenOption, the main
    /// window's active region or FloatingPosition.Default.
    /// </summary>
    public class Parameters
    {
        [Obsolete]
        public Func<IPrimaryContent, PrimaryItem> GetOpenManagerFunction;
        /// <summary>
        /// The primary content region in which to open the manager item.
        /// If not specified, the active primary content region from the
        /// MainWindow is used.
        /// </summary>
        public IPrimaryRegion PreferredRegion;
        [Obsolete]
        public Func<ProjectUiSession, object> CreateManagerFunction;
        public UiString Caption;
        /// <summary>
        /// Only used by the remember-last-state option and by unknown options; AlwaysDocked and
        /// AlwaysFloating override it, and null means docked.
        /// </summary>
        public bool? Floating;
        public FloatingPosition? FloatingPosition;
        public string IconPath;

        /// <summary>
        /// When null, InternalExecute skips both ShowEntities and ShowSelection.
        /// </summary>
        public IEnumerable<Entity> Entities;

        /// <summary>
        /// When set, replaces the value from GetWindowOpenOption for this call only.
        /// </summary>
        public WindowOpenOption? WindowOpenOption;

        public ApplicationSetting<int> WindowOpenOptionSetting;

        public Parameters()
        { }

        /// <summary>
        /// Wraps the entity in a one-element array. A null entity still gives a non-null sequence
        /// that holds null, so ShowEntities is still called.
        /// </summary>
        public Parameters(Entity entity)
        {
            Entities = new[] { entity };
        }
    }

    public ProjectUiSession Session { get; }

    /// <summary>
    /// Contract throws when session is null, so Session is non-null for every later call.
    /// </summary>
    protected OpenManagerService(ProjectUiSession session)
    {
        Contract.RequiresNotNull(session, nameof(session));
        Session = session;
    }

    protected override void CheckParameters(Parameters parameters)
    {
        Contract.RequiresNotNull(parameters, nameof(parameters));
    }

    /// <summary>
    /// If a manager implements multicore JIT, provide the profile path here;
    /// </summary>
    protected virtual string MulticoreJitProfile => null;

    /// <summary>
    /// Sealed so every manager follows the same order: find or create the item, activate it, show
    /// entities, then queue the timing markers. Subclasses change behaviour only through the
    /// abstract and virtual hooks.
    /// </summary>
    protected sealed override void InternalExecute(Parameters parameters)
    {
        // A subclass may return null from CreateStartupTimer; the null timer then keeps every
        // Enter and Completed call below valid.
        var startupTimer = CreateStartupTimer() ?? NullStartupTimer.Default;
        startupTimer.Enter(nameof(OpenManagerService), nameof(InternalExecute));

        if (MulticoreJitProfile != null)
        {
            // Starts multicore JIT profiling with the subclass's profile before the manager is
            // created, so that code compiled while creating it is recorded.
            ProfileOptimization.StartProfile(MulticoreJitProfile);
        }

        var item = GetOpenManagerItem();
        startupTimer.Completed(nameof(OpenManagerService), nameof(InternalExecute), "GetOpenManagerItem");

        var isItemExisting = false;
        // With no existing item, a new one is built and already activated inside OpenNewManager;
        // an existing item is only brought to the front here.
        if (item == null)
        {
            // create new instance of the manager
            item = OpenNewManager(parameters, startupTimer);
            startupTimer.Completed(nameof(OpenManagerService), nameof(InternalExecute), "OpenNewManager");
        }
        else
        {
            isItemExisting = true;
            item.MakeActive();
            startupTimer.Completed(nameof(OpenManagerService), nameof(InternalExecute), "MakeActive");
        }

        if (item != null && parameters.Entities != null)
        {
            ShowEntities(item, parameters.Entities);
            startupTimer.Completed(nameof(OpenManagerService), nameof(InternalExecute), "ShowEntities");

            // Selection is restored only on a reused item, after its entities were shown; a
            // freshly created manager gets no ShowSelection call.
            if (isItemExisting)
            {
                ShowSelection(item);
            }
        }

        (startupTimer as TelemetryStartupTimer)?.SetManagerName(item?.Content?.GetType()?.Name);

        // The markers are queued in falling WPF priority order, from Normal through
        // ApplicationIdle. Each one logs when the dispatcher first reaches that level after this
        // open, so together they show how long the UI took to bind, render, load and go idle.
        Session.Dispatcher.InvokeAsync(() =>
        {
            startupTimer.Completed(nameof(OpenManagerService), "Dispatcher", "Normal");
        }, DispatcherPriority.Normal);

        Session.Dispatcher.InvokeAsync(() =>
        {
            startupTimer.Completed(nameof(OpenManagerService), "Dispatcher", "DataBind");
        }, DispatcherPriority.DataBind);

        Session.Dispatcher.InvokeAsync(() =>
        {
            startupTimer.Completed(nameof(OpenManagerService), "Dispatcher", "Render");
        }, DispatcherPriority.Render);

        Session.Dispatcher.InvokeAsync(() =>
        {
            startupTimer.Completed(nameof(OpenManagerService), "Dispatcher", "Loaded");
        }, DispatcherPriority.Loaded);

        Session.Dispatcher.InvokeAsync(() =>
        {
            startupTimer.Completed(nameof(OpenManagerService), "Dispatcher", "Input");
        }, DispatcherPriority.Input);

        Session.Dispatcher.InvokeAsync(() =>
        {
            startupTimer.Completed(nameof(OpenManagerService), "Dispatcher", "Background");
        }, DispatcherPriority.Background);

        Session.Dispatcher.InvokeAsync(() =>
        {
            startupTimer.Completed(nameof(OpenManagerService), "Dispatcher", nameof(DispatcherPriority.ApplicationIdle));
        }, DispatcherPriority.ApplicationIdle);

        // Queued after the ApplicationIdle marker at the same priority, so it runs after that
        // marker in queue order. The timer is therefore sent only after every marker above has
        // been logged.
        Session.Dispatcher.InvokeAsync(() =>
        {
            StartupTimerCompleted(startupTimer);
        }, DispatcherPriority.ApplicationIdle);
    }

    /// <summary>
    /// Hook that runs only for a reused manager; the base version does nothing.
    /// </summary>
    protected virtual void ShowSelection(PrimaryItem primaryItem)
    {
    }

    /// <summary>
    /// Passes null as the type name, so the timer uses its default, and passes the concrete
    /// service's type name as the starting manager name.
    /// </summary>
    protected virtual IStartupTimer CreateStartupTimer()
    {
        return new TelemetryStartupTimer(null, GetType().Name);
    }

    /// <summary>
    /// Sends on a thread-pool task so the UI thread stays free; timers that are not a
    /// TelemetryStartupTimer are ignored.
    /// </summary>
    protected virtual void StartupTimerCompleted(IStartupTimer timer)
    {
        Task.Run(() =>
        {
            (timer as TelemetryStartupTimer)?.SendTelemetry();
        });
    }

    /// <summary>
    /// Buffers every logged event in memory, then turns each one into a dependency record in
    /// SendTelemetry.
    /// </summary>
    internal class TelemetryStartupTimer : StartupTimer
    {
        private struct LogEntry
        {
            public string Prefix { get; }
            public string Text { get; }
            public DateTimeOffset TimeStamp { get; }
            public double MillisecondsSinceFirstEvent { get; }
            public double MillisecondsSinceLastEvent { get; }

            public LogEntry(string prefix, string text, DateTimeOffset timeStamp, double millisecondsSinceFirstEvent, double millisecondsSinceLastEvent)
            {
                Prefix = prefix;
                Text = text;
                TimeStamp = timeStamp;
                MillisecondsSinceFirstEvent = millisecondsSinceFirstEvent;
                MillisecondsSinceLastEvent = millisecondsSinceLastEvent;
            }
        }

        /// <summary>
        /// Fallback for TypeName when the constructor receives null.
        /// </summary>
        private static readonly string Manager = "Manager";
        private readonly string TypeName;
        /// <summary>
        /// Not readonly because SetManagerName later replaces it with the type name of the
        /// manager's content.
        /// </summary>
        private string ManagerName;

        private readonly List<LogEntry> Entries = new();

        public TelemetryStartupTimer(string typeName = null, string managerName = null)
        {
            TypeName = typeName ?? Manager;
            // typically the name of the type of the content of the manager, e.g. Table.BtdsDataGrid
            ManagerName = managerName;
        }

        /// <summary>
        /// Ignores null, so the name given to the constructor survives when the item or its content
        /// is missing.
        /// </summary>
        public void SetManagerName(string managerName)
        {
            if (managerName != null)
            {
                ManagerName = managerName;
            }
        }

        protected override void Log(string prefix, string txt, DateTimeOffset now, double millisecondsSinceFirstEvent, double millisecondsSinceLastEvent)
        {
            Entries.Add(new LogEntry(prefix, txt, now, millisecondsSinceFirstEvent, millisecondsSinceLastEvent));
        }

        /// <summary>
        /// Builds each dependency name from the entry's trimmed Text, followed by a dot and its
        /// trimmed Prefix without a trailing colon when that Prefix is not empty. For example, Text
        /// " Render " with Prefix "Dispatcher:" gives "Render.Dispatcher". Entries whose Text is
        /// null or blank are skipped.
        /// </summary>
        public void SendTelemetry()
        {
            foreach (var entry in Entries)
            {
                var prefix = entry.Text?.Trim() ?? string.Empty;
                if (prefix.Length == 0)
                {
                    continue;
                }

                var text = entry.Prefix?.Trim() ?? string.Empty;
                if (text.Length > 0 && text[^1] == ':')
                {
                    text = text[..^1];
                }

                if (text.Length > 0)
                {
                    prefix = prefix + "." + text;
                }

                // Each record spans from the first event to this one. A stamp T with 250 ms since
                // the first event is sent as starting at T minus 250 ms with a 250 ms duration,
                // and every record is marked successful.
                ITelemetry.TrackDependency(TypeName, ManagerName,
                    prefix, entry.TimeStamp.AddMilliseconds(-entry.MillisecondsSinceFirstEvent), TimeSpan.FromMilliseconds(entry.MillisecondsSinceFirstEvent), true);
            }
        }
    }

    /// <summary>
    /// Receives the requested entities for both new and reused items; it is called only when an
    /// item exists and Entities is not null.
    /// </summary>
    protected abstract void ShowEntities(PrimaryItem primaryItem, IEnumerable<Entity> entities);

    /// <summary>
    /// Builds the content object placed into the new primary item; it receives the timer so the
    /// subclass can log its own steps.
    /// </summary>
    protected abstract object CreateManager(IStartupTimer startupTimer);
    protected abstract WindowOpenOption GetWindowOpenOption();
    protected abstract string GetIconPath();
    protected abstract UiString GetCaption();

    /// <summary>
    /// Returns the open manager item to reuse, or null to have a new one created.
    /// </summary>
    protected abstract PrimaryItem GetOpenManagerItem();

    /// <summary>
    /// Called only when no existing item was found; returns the added and activated item, or null
    /// when the region adds none.
    /// </summary>
    private PrimaryItem OpenNewManager(Parameters parameters, IStartupTimer startupTimer)
    {
        startupTimer.Enter(nameof(OpenDocumentService), nameof(OpenNewManager));

        // PreferredRegion wins; otherwise the main window's active region is used, which requires
        // Session.MainWindow to exist.
        var region = parameters.PreferredRegion ?? Session.MainWindow.PrimaryContent.ActiveRegion;

        // A null or blank caption from the caller falls back to the subclass's caption.
        var caption = string.IsNullOrWhiteSpace(parameters.Caption) ? GetCaption() : parameters.Caption;
        bool floating;
        var restoreLastWindowPosition = false;
        var option = parameters.WindowOpenOption == null
            ? GetWindowOpenOption()
            : parameters.WindowOpenOption.Value;
        // Maps the option onto docking. Remember-last-state uses the caller's Floating (docked by
        // default) and restores the previous position. AlwaysDocked forces docked, and
        // AlwaysFloating forces floating and restores the position. Any other value uses the
        // caller's Floating without restoring, so, for example, AlwaysFloating with Floating set
        // to false still floats.
        switch (option)
        {
            case WindowOpenOption.RemeberLastState:
                floating = parameters.Floating ?? false;
                restoreLastWindowPosition = true;
                break;
            case WindowOpenOption.AlwaysDocked:
                floating = false;
                break;
            case WindowOpenOption.AlwaysFloating:
                floating = true;
                restoreLastWindowPosition = true;
                break;
            default:
                floating = parameters.Floating ?? false;
                break;
        }

        var floatingPosition = parameters.FloatingPosition ?? FloatingPosition.Default;

        startupTimer.Completed(nameof(OpenDocumentService), nameof(OpenNewManager), "FromScreenRatio");

        var item = CreateManager(startupTimer);
        startupTimer.Completed(nameof(OpenDocumentService), nameof(OpenNewManager), "CreateManager");

        // The callback receives the created primary item so that its icon is set through
        // InitializePrimaryItem.
        var manager = region.AddItem(new AddPrimaryItemParameters(caption, item, floating, floatingPosition)
            {OpenOption = option, RestoreLastWindowPosition = restoreLastWindowPosition}, pi =>
        {
            // InitializePrimaryItem called on UI Thread by DocumentViewer.AddItem
            InitializePrimaryItem(pi, parameters);
        });
        startupTimer.Completed(nameof(OpenDocumentService), nameof(OpenNewManager), "AddItem");

        // Null is passed on to the caller, and InternalExecute then shows no entities.
        if (manager != null)
        {
            manager.MakeActive();
        }

        return manager;
    }

    /// <summary>
    /// Gives the new item the icon returned by GetIconPath.
    /// </summary>
    private void InitializePrimaryItem(PrimaryItem primaryItem, Parameters parameters)
    {
        primaryItem.IconPath = GetIconPath();
    }
}

/// <summary>
/// Each abstract class below only adds static Execute entry points. The session's ExecuteService
/// runs an implementation of that type with the shared Parameters.
/// </summary>
public abstract class OpenDocumentsManagerService : OpenManagerService
{
    protected OpenDocumentsManagerService(ProjectUiSession session) : base(session)
    {
    }

    /// <summary>
    /// Checks the session, then lets it run the service with the given parameters and returns the
    /// resulting ServiceResult.
    /// </summary>
    public static ServiceResult<OpenDocumentsManagerService> Execute(ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
        return session.ExecuteService<OpenDocumentsManagerService, Parameters>(parameters);
    }
    /// <summary>
    /// Runs with empty Parameters, so every default applies and no entities are shown.
    /// </summary>
    public static ServiceResult<OpenDocumentsManagerService> Execute(ProjectSession session)
    {
        return Execute(session, new Parameters());
    }
}

/// <summary>
/// Same pattern; OpenEntityService calls it for tag folders.
/// </summary>
public abstract class OpenTagsManagerService : OpenManagerService
{
    protected OpenTagsManagerService(ProjectUiSession session) : base(session)
    {
    }

    public static ServiceResult<OpenTagsManagerService> Execute(ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
        return session.ExecuteService<OpenTagsManagerService, Parameters>(parameters);
    }
    public static ServiceResult<OpenTagsManagerService> Execute(ProjectSession session)
    {
        return Execute(session, new Parameters());
    }
}

/// <summary>
/// Same pattern; OpenEntityService does not call it, since it opens quotations through their
/// default action.
/// </summary>
public abstract class OpenQuotationsManagerService : OpenManagerService
{
    protected OpenQuotationsManagerService(ProjectUiSession session) : base(session)
    {
    }

    public static ServiceResult<OpenQuotationsManagerService> Execute(ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
        return session.ExecuteService<OpenQuotationsManagerService, Parameters>(parameters);
    }
    public static ServiceResult<OpenQuotationsManagerService> Execute(ProjectSession session)
    {
        return Execute(session, new Parameters());
    }
}

/// <summary>
/// Same pattern; OpenEntityService calls it for network-view folders.
/// </summary>
public abstract class OpenNetworkViewsManagerService : OpenManagerService
{
    protected OpenNetworkViewsManagerService(ProjectUiSession session) : base(session)
    {
    }

    public static ServiceResult<OpenNetworkViewsManagerService> Execute(ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
        return session.ExecuteService<OpenNetworkViewsManagerService, Parameters>(parameters);
    }
    public static ServiceResult<OpenNetworkViewsManagerService> Execute(ProjectSession session)
    {
        return Execute(session, new Parameters());
    }
}

/// <summary>
/// Same pattern; OpenEntityService calls it for memo folders.
/// </summary>
public abstract class OpenMemosManagerService : OpenManagerService
{
    protected OpenMemosManagerService(ProjectUiSession session) : base(session)
    {
    }

    public static ServiceResult<OpenMemosManagerService> Execute(ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
        return session.ExecuteService<OpenMemosManagerService, Parameters>(parameters);
    }
    public static ServiceResult<OpenMemosManagerService> Execute(ProjectSession session)
    {
        return Execute(session, new Parameters());
    }
}

/// <summary>
/// Same entry points, for a links manager.
/// </summary>
public abstract class OpenLinksManagerService : OpenManagerService
{
    protected OpenLinksManagerService(ProjectUiSession session) : base(session)
    {
    }

    public static ServiceResult<OpenLinksManagerService> Execute(ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
        return session.ExecuteService<OpenLinksManagerService, Parameters>(parameters);
    }
    public static ServiceResult<OpenLinksManagerService> Execute(ProjectSession session)
    {
        return Execute(session, new Parameters());
    }
}

/// <summary>
/// OpenEntityService calls the group variants below for groups, passing the group as the one
/// entity; this one serves source groups.
/// </summary>
public abstract class OpenDocumentGroupsManagerService : OpenManagerService
{
    protected OpenDocumentGroupsManagerService(ProjectUiSession session) : base(session)
    {
    }

    public static ServiceResult<OpenDocumentGroupsManagerService> Execute(ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
        return session.ExecuteService<OpenDocumentGroupsManagerService, Parameters>(parameters);
    }
    public static ServiceResult<OpenDocumentGroupsManagerService> Execute(ProjectSession session)
    {
        return Execute(session, new Parameters());
    }
}

public abstract class OpenTagGroupsManagerService : OpenManagerService
{
    protected OpenTagGroupsManagerService(ProjectUiSession session) : base(session)
    {
    }

    public static ServiceResult<OpenTagGroupsManagerService> Execute(ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
        return session.ExecuteService<OpenTagGroupsManagerService, Parameters>(parameters);
    }
    public static ServiceResult<OpenTagGroupsManagerService> Execute(ProjectSession session)
    {
        return Execute(session, new Parameters());
    }
}

public abstract class OpenMemoGroupsManagerService : OpenManagerService
{
    protected OpenMemoGroupsManagerService(ProjectUiSession session) : base(session)
    {
    }

    public static ServiceResult<OpenMemoGroupsManagerService> Execute(ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
        return session.ExecuteService<OpenMemoGroupsManagerService, Parameters>(parameters);
    }
    public static ServiceResult<OpenMemoGroupsManagerService> Execute(ProjectSession session)
    {
        return Execute(session, new Parameters());
    }
}

public abstract class OpenNetworkViewGroupsManagerService : OpenManagerService
{
    protected OpenNetworkViewGroupsManagerService(ProjectUiSession session) : base(session)
    {
    }

    public static ServiceResult<OpenNetworkViewGroupsManagerService> Execute(ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
        return session.ExecuteService<OpenNetworkViewGroupsManagerService, Parameters>(parameters);
    }
    public static ServiceResult<OpenNetworkViewGroupsManagerService> Execute(ProjectSession session)
    {
        return Execute(session, new Parameters());
    }
}

/// <summary>
/// Same entry points, for a user manager.
/// </summary>
public abstract class OpenUserManagerService : OpenManagerService
{
    protected OpenUserManagerService(ProjectUiSession session) : base(session)
    {
    }

    public static ServiceResult<OpenUserManagerService> Execute(ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
        return session.ExecuteService<OpenUserManagerService, Parameters>(parameters);
    }
    public static ServiceResult<OpenUserManagerService> Execute(ProjectSession session)
    {
        return Execute(session, new Parameters());
    }
}
