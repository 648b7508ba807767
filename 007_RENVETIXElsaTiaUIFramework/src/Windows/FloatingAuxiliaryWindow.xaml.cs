/*
 * Hosts a floating auxiliary item's content in its own WPF window, outside the item's dock area.
 * The constructor binds the item, builds a cached UI service from the item's sessions, subscribes
 * to the item's docking and closing events, and places the window at the item's stored floating
 * position. Drag events are passed to DropHelper with this window as the drop client. QueryDrop
 * and PerformDrop forward the drag to ApplicationDragDropService. Closing the window closes the
 * item in its owner, unless the owner's session is already closed or no longer holds the item.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services.DragDrop;

namespace RENVETIX.ElsaTia.UI.Framework.Windows;

internal sealed partial class FloatingAuxiliaryWindow : Window, IDropClient, IUiServiceHost, ICloseAwareWindow
{
    private ApplicationUiSession _applicationUiSession;
    private ProjectUiSession _projectUiSession;
    private UiServiceImplementation _cachedUiService;

    public FloatingAuxiliaryWindow()
    {
        // Set here so the chained constructor gets it too; without AllowDrop, WPF raises none of
        // the drag overrides below.
        this.AllowDrop = true;
    }
    public FloatingAuxiliaryWindow(AuxiliaryAreaItemImplementation definition, Window owner) : this()
    {
        Contract.RequiresNotNull(definition, "definition");
        Contract.RequiresNotNull(owner, "owner");

        // The item must be set first, since the event hooks and the typed cast property both read
        // AuxiliaryItem.
        this.AuxiliaryItem = definition;
        DataContext = this;
        InitializeComponent();

        // SetSessions falls back to the project session's application session when the first
        // argument is null.
        SetSessions(definition.Session.ApplicationUiSession, definition.Session);

        HookAuxiliaryItemEvenets();

        WindowContent.Content = definition.Content;

        this.SetPosition(definition.FloatingPosition, definition.SkipPositionCheck);
    }

    protected override void OnClosed(EventArgs e)
    {
        // Skips CloseItem when the session is already closed or the owner no longer contains the
        // item, so a window closed in response to the item closing does not close it a second
        // time.
        if (AuxiliaryAreaItemImplementation.Owner.Session.State != SessionState.Closed
            && AuxiliaryAreaItemImplementation.Owner.Items.Contains(AuxiliaryItem))
        {
            AuxiliaryAreaItemImplementation.OwnerImplementation.CloseItem(AuxiliaryAreaItemImplementation);
        }
        IsClosed = true;

        base.OnClosed(e);
    }

    #region Public Properties
    public AuxiliaryItem AuxiliaryItem
    {
        get { return (AuxiliaryItem)GetValue(AuxiliaryItemProperty); }
        set { SetValue(AuxiliaryItemProperty, value); }
    }

    /// <summary>
    /// The cast throws if AuxiliaryItem holds a different AuxiliaryItem subtype.
    /// </summary>
    private AuxiliaryAreaItemImplementation AuxiliaryAreaItemImplementation => (AuxiliaryAreaItemImplementation)AuxiliaryItem;
    #endregion Public Properties

    private void SetSessions(ApplicationUiSession applicationSession, ProjectUiSession projectSession)
    {
        if (applicationSession == null && projectSession != null)
            applicationSession = projectSession.ApplicationUiSession;

        // With no application session no service is created, so UiService stays null and both drop
        // methods refuse every drop.
        if (applicationSession != null)
            CreateUiService(applicationSession, projectSession);

        _applicationUiSession = applicationSession;
        _projectUiSession = projectSession;
    }

    #region IUiServiceHost Members
    public bool IsClosed { get; private set; }

    public IUiService UiService => _cachedUiService;

    /// <summary>
    /// AddOwner reuses the metadata of AuxiliaryItem.AuxiliaryItemProperty rather than registering
    /// a new property.
    /// </summary>
    public static readonly DependencyProperty AuxiliaryItemProperty = AuxiliaryItem.AuxiliaryItemProperty.AddOwner(typeof(FloatingAuxiliaryWindow));

    private void CreateUiService(ApplicationUiSession applicationSession, ProjectUiSession projectSession)
    {
        Contract.RequiresNotNull(applicationSession, "applicationSession");

        // Once a service exists, later calls return early. If two threads race, CompareExchange
        // keeps whichever instance was stored first and drops the other.
        var created = Volatile.Read(ref _cachedUiService);

        if (created != null)
        {
            return;
        }

        created = new UiServiceImplementation(this, projectSession)
        {
            ApplicationSession = applicationSession,
        };

        Interlocked.CompareExchange(ref _cachedUiService, created, null);
    }

    #endregion IUiServiceHost Members

    #region IDropClient Members

    object IDropClient.GetValue(System.Windows.DependencyProperty dp)
    {
        return GetValue(dp);
    }

    void IDropClient.SetValue(System.Windows.DependencyProperty dp, object value)
    {
        SetValue(dp, value);
    }

    protected override void OnDragEnter(DragEventArgs e)
    {
        DropHelper.OnDragEnter(this, e);
        base.OnDragEnter(e);
    }

    protected override void OnDragOver(DragEventArgs e)
    {
        DropHelper.OnDragOver(this, e);
        base.OnDragOver(e);
    }

    protected override void OnDragLeave(DragEventArgs e)
    {
        DropHelper.OnDragLeave(this, e);
        base.OnDragLeave(e);
    }

    protected override void OnDrop(DragEventArgs e)
    {
        DropHelper.OnDrop(this, e);
        base.OnDrop(e);
    }

    DragDropEffects? IDropClient.QueryDrop(DragEventArgs e)
    {
        // Null here means no answer rather than a refusal. The call below differs from PerformDrop
        // only in its last argument: true here, false there.
        if (AuxiliaryItem == null
            || AuxiliaryItem.Session == null
            || UiService == null)
        {
            return null;
        }

        var result = ApplicationDragDropService.Execute
        (
            AuxiliaryItem.Session,
            new DragDropService<object>.Parameters(UiService, this, e, true)
        );

        return result.Result;
    }

    DragDropEffects IDropClient.PerformDrop(DragEventArgs e)
    {
        if (AuxiliaryItem == null
           || AuxiliaryItem.Session == null
           || UiService == null)
        {
            return DragDropEffects.None;
        }

        var result = ApplicationDragDropService.Execute
        (
            AuxiliaryItem.Session,
            new DragDropService<object>.Parameters(UiService, this, e, false)
        );

        // A null result becomes DragDropEffects.None, the enum's zero value.
        return result.Result.GetValueOrDefault();
    }
    #endregion IDropClient Members

    #region Private members
    private void HookAuxiliaryItemEvenets()
    {
        if (AuxiliaryItem != null)
        {
            AuxiliaryItem.Docking += AuxiliaryItem_Docking;
            AuxiliaryItem.PrepareClosing += AuxiliaryItem_PrepareClosing;
            AuxiliaryItem.Closed += AuxiliaryItem_Closed;
        }
    }

    private void UnhookAuxiliaryItemEvents()
    {
        if (AuxiliaryItem != null)
        {
            AuxiliaryItem.Docking -= AuxiliaryItem_Docking;
            AuxiliaryItem.Closed -= AuxiliaryItem_Closed;
            AuxiliaryItem.PrepareClosing -= AuxiliaryItem_PrepareClosing;
        }
    }

    private void AuxiliaryItem_PrepareClosing(object sender, FloatableItem.PrepareClosingEventArgs e)
    {
        // Saves the window's current position into the item before the item closes.
        this.StorePosition(AuxiliaryAreaItemImplementation);
    }

    private void AuxiliaryItem_Closed(object sender, EventArgs e)
    {
        if (AuxiliaryItem == null)
        {
            return;
        }

        // Detaching leaves the item holding no references to this window's handlers.
        UnhookAuxiliaryItemEvents();
    }

    private void AuxiliaryItem_Docking(object sender, AuxiliaryItemDockPositionEventArgs e)
    {
        if (AuxiliaryItem == null)
        {
            return;
        }
        // The position is saved before unhooking, so it is recorded while the handlers are still
        // attached. After docking, this window no longer reacts to the item's events.
        this.StorePosition(AuxiliaryAreaItemImplementation);

        UnhookAuxiliaryItemEvents();
    }
    #endregion Private members
}
