/*
 * A WPF user control base for content shown in a primary item. It exposes ribbon, status bar,
 * toolbar and quick-access content as dependency properties, and links cut/copy/paste commands to
 * the item's lifecycle. IPrimaryClient.Initialize stores the item, takes over its session when
 * that session differs, and subscribes to Activated, Deactivated and Closed. Activation pushes the
 * subclass's copy or cut/copy/paste provider commands into the session's manager, while
 * deactivation or closing withdraws them. The ribbon is built lazily on first access through
 * PrimaryContentUtilities, which reads back the tab, template and contextual-group properties
 * through the utility client interface.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.UI.QuickAccess;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.StatusBars;
using RENVETIX.ElsaTia.UI.ToolBars;

namespace RENVETIX.ElsaTia.UI;

public class PrimaryContentUserControl : UserControl, INotifyPropertyChanged, IPrimaryClient, IPrimaryRibbonClient, IPrimaryStatusBarClient, IRibbonOwner, IUiServiceHost, IProjectUiSessionAwareItem, IToolbarItemControl, IQuickAccessControl, PrimaryContentUtilities.IPrimaryContentUtilityClient
{
    protected CutCopyPasteProviderType CopyProviderType = CutCopyPasteProviderType.Control;
    /// <summary>
    /// Cached ribbon, null until IPrimaryRibbonClient.Ribbon is first read; CreateRibbon assigns it
    /// through the explicit IPrimaryContentUtilityClient.Ribbon setter.
    /// </summary>
    private Fluent.Ribbon Ribbon;
    /// <summary>
    /// Backing store for IPrimaryRibbonClient.InternalRememberedSelectedTab; this class only holds
    /// the value and never reads it itself.
    /// </summary>
    private string RememberedSelectedTab;
    public ProjectUiSession Session { get; set; }

    /// <summary>
    /// The registered dependency properties have no default value, so each instance creates its own
    /// empty tab, ribbon template, toolbar item and toolbar template collections here; quick-access
    /// content is installed only by the session constructor.
    /// </summary>
    public PrimaryContentUserControl()
    {
        RibbonTabs = new RibbonTabsCollection();
        RibbonTemplates = new RibbonTemplateCollection();
        ToolbarItems = new ToolbarItemsCollection();
        ToolbarTemplates = new ToolbarTemplateCollection();
    }

    /// <summary>
    /// Chains to the parameterless constructor first so the collections exist, then stores the
    /// session before InstallQuickAccess runs, so an override of that hook can already see Session.
    /// </summary>
    public PrimaryContentUserControl(ProjectUiSession session) : this()
    {
        Session = session;
        InstallQuickAccess();
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Forwards every dependency property change to INotifyPropertyChanged under the property's
    /// registered name, so both binding mechanisms observe the same updates.
    /// </summary>
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);
        OnPropertyChanged(e.Property.Name);
    }

    protected void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    #region IPrimaryClient

    /// <summary>
    /// Adds this type as an owner of the PrimaryItem property with the Inherits option, so elements
    /// inside this control resolve the same item; every change is routed to the virtual
    /// PrimaryItemChanged hook.
    /// </summary>
    private static readonly DependencyProperty PrimaryItemProperty = PrimaryItem.PrimaryItemProperty.AddOwner(typeof(PrimaryContentUserControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, PrimaryItemChanged));

    private static void PrimaryItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((PrimaryContentUserControl)d).PrimaryItemChanged((PrimaryItem)e.OldValue, (PrimaryItem)e.NewValue);
    }

    /// <summary>
    /// Subclass hook; either argument may be null, for example on the first assignment when the old
    /// value is null.
    /// </summary>
    protected virtual void PrimaryItemChanged(PrimaryItem oldValue, PrimaryItem newValue) { }

    public PrimaryItem PrimaryItem
    {
        get => (PrimaryItem)GetValue(PrimaryItemProperty);
        // Private setter, so within this class the value is assigned only through
        // IPrimaryClient.Initialize.
        private set => SetValue(PrimaryItemProperty, value);
    }

    /// <summary>
    /// The item is stored first, which raises PrimaryItemChanged before the session check. Session
    /// is a plain property, so when it is replaced PropertyChanged is raised by hand. The hook then
    /// runs whether or not primaryItem is null.
    /// </summary>
    void IPrimaryClient.Initialize(PrimaryItem primaryItem)
    {
        PrimaryItem = primaryItem;
        if (primaryItem != null && !ReferenceEquals(Session, primaryItem.Session))
        {
            Session = primaryItem.Session;
            OnPropertyChanged(nameof(Session));
        }
        OnPrimaryClientInitialize(primaryItem);
    }

    /// <summary>
    /// The base implementation dereferences primaryItem to subscribe to its lifecycle events;
    /// overrides must call base to keep cut/copy/paste registration working.
    /// </summary>
    protected virtual void OnPrimaryClientInitialize(PrimaryItem primaryItem)
    {
        primaryItem.Activated += OnPrimaryItemActivated;
        primaryItem.Deactivated += OnPrimaryItemDeactivated;
        primaryItem.Closed += PrimaryItem_Closed;
    }

    /// <summary>
    /// Resolution order: the primary item's service first, then the session main window's, and
    /// otherwise an exception.
    /// </summary>
    public IUiService UiService
    {
        get
        {
            if (PrimaryItem != null)
                return PrimaryItem.UiService;
            if (Session != null)
                return Session.MainWindow.UiService;
            throw new InvalidOperationException("The control must be added as primary item before this method can be used.".NlsNeutral());
        }
    }


    /// <summary>
    /// Commands are pushed only for a docked (non-floating) item with a session and main window. A
    /// copy-only provider is registered with default cut and paste commands and an empty menu. When
    /// both providers exist, the full cut/copy/paste call is made second.
    /// </summary>
    private void OnPrimaryItemActivated(object sender, EventArgs e)
    {
        if (Session != null && Session.MainWindow != null
                      && PrimaryItem != null && !PrimaryItem.IsFloating)
        {
            var ccpCmdMgr = Session.CutCopyPasteManager;
            if (ccpCmdMgr != null)
            {
                var copyProvider = GetCopyProvider;
                if (copyProvider != null)
                    ccpCmdMgr.UpdateCommands(this, new DefaultCutCopyPasteCommand(), copyProvider.CopyCommand, new DefaultCutCopyPasteCommand(), new List<MenuItem>());
                var cutCopyPasteProvider = GetCutCopyPasteProvider;
                if (cutCopyPasteProvider != null)
                    ccpCmdMgr.UpdateCommands(this, cutCopyPasteProvider.CutCommand, cutCopyPasteProvider.CopyCommand, cutCopyPasteProvider.PasteCommand, cutCopyPasteProvider.ContextMenuItems);
            }
        }

    }

    /// <summary>
    /// Withdraws this control from the manager whether the item is floating or not, unlike
    /// activation, which checks floating.
    /// </summary>
    private void OnPrimaryItemDeactivated(object sender, EventArgs e)
    {
        if (Session != null && Session.MainWindow != null)
        {
            var ccpCmdMgr = Session.CutCopyPasteManager;
            if (ccpCmdMgr != null)
                ccpCmdMgr.Deactivated(this);
        }
    }

    /// <summary>
    /// Withdraws the commands the same way as deactivation, then lets subclasses react through
    /// PrimaryItemClosed.
    /// </summary>
    private void PrimaryItem_Closed(object sender, FloatableItem.CloseEventArgs e)
    {
        if (Session != null && Session.MainWindow != null)
        {
            var ccpCmdMgr = Session.CutCopyPasteManager;
            if (ccpCmdMgr != null)
                ccpCmdMgr.Deactivated(this);
        }
        PrimaryItemClosed();
    }

    protected virtual void PrimaryItemClosed() { }

    /// <summary>
    /// Both default to null, so a control that does not override them registers no commands on
    /// activation.
    /// </summary>
    protected virtual ICutCopyPasteProvider GetCutCopyPasteProvider => null;
    protected virtual ICopyProvider GetCopyProvider => null;

    #endregion IPrimaryClient

    #region IPrimaryRibbonClient

    public static readonly DependencyProperty RibbonTemplatesProperty = DependencyProperty.Register("RibbonTemplates", typeof(RibbonTemplateCollection), typeof(PrimaryContentUserControl));

    public static readonly DependencyProperty StandardRibbonTemplatesProperty = DependencyProperty.Register("StandardRibbonTemplates", typeof(RibbonTemplateCollection), typeof(PrimaryContentUserControl));

    public static readonly DependencyProperty AdditionalRibbonTemplatesProperty = DependencyProperty.Register("AdditionalRibbonTemplates", typeof(IEnumerable<RibbonTemplateCollection>), typeof(PrimaryContentUserControl));

    public static readonly DependencyProperty RibbonTabsProperty = DependencyProperty.Register("RibbonTabs", typeof(RibbonTabsCollection), typeof(PrimaryContentUserControl));

    public static readonly DependencyProperty RibbonContextualTabGroupProperty = DependencyProperty.Register("RibbonContextualTabGroup", typeof(Fluent.RibbonContextualTabGroup), typeof(PrimaryContentUserControl));

    /// <summary>
    /// The coerce callback normalises the assigned list: it stores null for empty or all-null lists
    /// and strips null entries otherwise.
    /// </summary>
    public static readonly DependencyProperty AdditionalRibbonContextualTabGroupsProperty = DependencyProperty.Register("AdditionalRibbonContextualTabGroups", typeof(IReadOnlyList<Fluent.RibbonContextualTabGroup>), typeof(PrimaryContentUserControl), new PropertyMetadata(null, null, PrimaryContentUtilities.CoerceAdditionalRibbonContextualTabGroupsProperty));

    public RibbonTemplateCollection RibbonTemplates
    {
        get => (RibbonTemplateCollection)GetValue(RibbonTemplatesProperty);
        set => SetValue(RibbonTemplatesProperty, value);
    }

    public RibbonTemplateCollection StandardRibbonTemplates
    {
        get => (RibbonTemplateCollection)GetValue(StandardRibbonTemplatesProperty);
        set => SetValue(StandardRibbonTemplatesProperty, value);
    }

    public IEnumerable<RibbonTemplateCollection> AdditionalRibbonTemplates
    {
        get => (IEnumerable<RibbonTemplateCollection>)GetValue(AdditionalRibbonTemplatesProperty);
        set => SetValue(AdditionalRibbonTemplatesProperty, value);
    }

    public RibbonTabsCollection RibbonTabs
    {
        get => (RibbonTabsCollection)GetValue(RibbonTabsProperty);
        set => SetValue(RibbonTabsProperty, value);
    }

    public Fluent.RibbonContextualTabGroup RibbonContextualTabGroup
    {
        get => (Fluent.RibbonContextualTabGroup)GetValue(RibbonContextualTabGroupProperty);
        set => SetValue(RibbonContextualTabGroupProperty, value);
    }

    public IReadOnlyList<Fluent.RibbonContextualTabGroup> AdditionalRibbonContextualTabGroups
    {
        get => (IReadOnlyList<Fluent.RibbonContextualTabGroup>)GetValue(AdditionalRibbonContextualTabGroupsProperty);
        set => SetValue(AdditionalRibbonContextualTabGroupsProperty, value);
    }

    /// <summary>
    /// The explicit implementation gives PrimaryContentUtilities write access to the private ribbon
    /// field without making it public.
    /// </summary>
    Fluent.Ribbon PrimaryContentUtilities.IPrimaryContentUtilityClient.Ribbon
    {
        get => Ribbon;
        set => Ribbon = value;
    }

    /// <summary>
    /// The first read builds the ribbon from the current tabs and contextual groups and calls
    /// OnRibbonCreated once. Later reads return the cached instance, so later changes to RibbonTabs
    /// do not rebuild it.
    /// </summary>
    Fluent.Ribbon IPrimaryRibbonClient.Ribbon
    {
        get
        {
            if (Ribbon == null)
            {
                PrimaryContentUtilities.CreateRibbon(this);
                OnRibbonCreated(Ribbon);
            }
            return Ribbon;
        }
    }

    /// <summary>
    /// Copies the zoom client's non-null input bindings onto the ribbon. The base GetZoomClient
    /// returns null, so by default nothing is added.
    /// </summary>
    protected virtual void OnRibbonCreated(Fluent.Ribbon ribbon)
    {
        var inputBindings = GetZoomClient()?.InputBindings;
        if (inputBindings == null)
            return;
        ribbon.InputBindings.AddRange(inputBindings.ExceptNulls().ToArray());
    }

    /// <summary>
    /// Floating merge info covers only the additional contextual groups, leaving out
    /// RibbonContextualTabGroup.
    /// </summary>
    RibbonMergeInfo IPrimaryRibbonClient.GetRibbonMergeInfo() => PrimaryContentUtilities.GetRibbonMergeInfo(this);
    RibbonMergeInfo IPrimaryRibbonClient.GetFloatingRibbonMergeInfo() => PrimaryContentUtilities.GetFloatingRibbonMergeInfo(this);

    string IPrimaryRibbonClient.InternalRememberedSelectedTab { get => RememberedSelectedTab; set => RememberedSelectedTab = value; }

    IEnumerable<IRibbonTemplates> IRibbonOwner.Templates => PrimaryContentUtilities.GetTemplates(this);

    /// <summary>
    /// Without a DataContext, ribbon bindings resolve against the control itself.
    /// </summary>
    object IRibbonOwner.RibbonDataContext => DataContext ?? this;

    #endregion IPrimaryRibbonClient

    #region IPrimaryStatusBarClient

    /// <summary>
    /// Each read re-applies StatusBarDataContext to the status bar's items before returning it, so
    /// a changed context takes effect on the next read.
    /// </summary>
    Fluent.StatusBar IPrimaryStatusBarClient.StatusBar
    {
        get
        {
            StatusBars.StatusBar.SetStatusBarItemsDataContext(StatusBar, StatusBarDataContext);
            return StatusBar;
        }
    }

    IPrimaryZoomClient IPrimaryStatusBarClient.ZoomClient => GetZoomClient();

    protected virtual IPrimaryZoomClient GetZoomClient() => null;

    public static readonly DependencyProperty StatusBarProperty = DependencyProperty.Register("StatusBar", typeof(Fluent.StatusBar), typeof(PrimaryContentUserControl));

    public Fluent.StatusBar StatusBar
    {
        get => (Fluent.StatusBar)GetValue(StatusBarProperty);
        set => SetValue(StatusBarProperty, value);
    }

    /// <summary>
    /// Defaults to the control itself, unlike the ribbon and toolbar contexts, which prefer
    /// DataContext.
    /// </summary>
    protected virtual object StatusBarDataContext => this;

    #endregion IPrimaryStatusBarClient

    #region IToolbarItemControl

    public virtual object ToolBarDataContext => DataContext ?? this;

    /// <summary>
    /// True only when the collection is non-null and has at least one entry; a null collection
    /// yields false, not an exception.
    /// </summary>
    public bool HasToolbarTray => Toolbars?.Any() == true;

    public bool HasToolbar => ToolbarItems?.Any() == true;

    public static readonly DependencyProperty ToolbarTemplatesProperty = DependencyProperty.Register("ToolbarTemplates", typeof(ToolbarTemplateCollection), typeof(PrimaryContentUserControl));

    public static readonly DependencyProperty StandardToolbarTemplatesProperty = DependencyProperty.Register("StandardToolbarTemplates", typeof(ToolbarTemplateCollection), typeof(PrimaryContentUserControl));

    public static readonly DependencyProperty ToolbarItemsProperty = DependencyProperty.Register("ToolbarItems", typeof(ToolbarItemsCollection), typeof(PrimaryContentUserControl));

    public static readonly DependencyProperty ToolbarsProperty = DependencyProperty.Register("Toolbars", typeof(ToolbarTrayCollection), typeof(PrimaryContentUserControl));

    public ToolbarTemplateCollection ToolbarTemplates
    {
        get => (ToolbarTemplateCollection)GetValue(ToolbarTemplatesProperty);
        set => SetValue(ToolbarTemplatesProperty, value);
    }

    public ToolbarTemplateCollection StandardToolbarTemplates
    {
        get => (ToolbarTemplateCollection)GetValue(StandardToolbarTemplatesProperty);
        set => SetValue(StandardToolbarTemplatesProperty, value);
    }

    public ToolbarItemsCollection ToolbarItems
    {
        get => (ToolbarItemsCollection)GetValue(ToolbarItemsProperty);
        set => SetValue(ToolbarItemsProperty, value);
    }

    public ToolbarTrayCollection Toolbars
    {
        get => (ToolbarTrayCollection)GetValue(ToolbarsProperty);
        set => SetValue(ToolbarsProperty, value);
    }

    #endregion IToolbarItemControl

    #region IQuickAccesControl

    public static readonly DependencyProperty StandardQuickAccessTemplatesProperty = DependencyProperty.Register("StandardQuickAccessTemplates", typeof(QuickAccessTemplateCollection), typeof(PrimaryContentUserControl));

    public static readonly DependencyProperty QuickAccessTemplatesProperty = DependencyProperty.Register("QuickAccessTemplates", typeof(QuickAccessTemplateCollection), typeof(PrimaryContentUserControl));

    public static readonly DependencyProperty QuickAccessItemsProperty = DependencyProperty.Register("QuickAccessItems", typeof(QuickAccessItems), typeof(PrimaryContentUserControl));

    public QuickAccessTemplateCollection StandardQuickAccessTemplates
    {
        get => (QuickAccessTemplateCollection)GetValue(StandardQuickAccessTemplatesProperty);
        set => SetValue(StandardQuickAccessTemplatesProperty, value);
    }

    public QuickAccessTemplateCollection QuickAccessTemplates
    {
        get => (QuickAccessTemplateCollection)GetValue(QuickAccessTemplatesProperty);
        set => SetValue(QuickAccessTemplatesProperty, value);
    }

    public QuickAccessItems QuickAccessItems
    {
        get => (QuickAccessItems)GetValue(QuickAccessItemsProperty);
        set => SetValue(QuickAccessItemsProperty, value);
    }

    /// <summary>
    /// Replaces both collections with fresh ones and adds three items by name. In the shown code it
    /// runs only from the session constructor, so controls built with the parameterless constructor
    /// keep null quick-access properties.
    /// </summary>
    protected virtual void InstallQuickAccess()
    {
        QuickAccessTemplates = new();
        QuickAccessItems = new();
        QuickAccessItems.Add(new QuickAccessItem(@"QuickSaveButton"));
        QuickAccessItems.Add(new QuickAccessItem(@"QuickUndoButton"));
        QuickAccessItems.Add(new QuickAccessItem(@"QuickRedoButton"));
    }

    #endregion IQuickAccesControl
}
