/*
 * A WPF control that serves as content hosted as a primary item in a project session's window. It
 * publishes its ribbon, status bar, toolbar and quick-access content as dependency properties,
 * which hosts read through the explicitly implemented interfaces. When IPrimaryClient.Initialize
 * runs, the control stores its primary item, adopts that item's session and subscribes to the
 * item's activation, deactivation and close events. Activation registers cut, copy and paste
 * commands with the session's manager, and deactivation or close unregisters them. The ribbon is
 * built lazily by PrimaryContentUtilities, which writes it back through the utility-client
 * interface. Each dependency property change is also raised as PropertyChanged, and subclasses
 * customise behaviour through virtual hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Fluent;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.QuickAccess;
using RENVETIX.ElsaTia.UI.Ribbons;
using Ribbon = Fluent.Ribbon;
using RENVETIX.ElsaTia.UI.StatusBars;
using RENVETIX.ElsaTia.UI.ToolBars;
using RibbonContextualTabGroup = Fluent.RibbonContextualTabGroup;
using StatusBar = Fluent.StatusBar;
using MenuItem = System.Windows.Controls.MenuItem;

namespace RENVETIX.ElsaTia.UI
{
    /// <summary>
    /// Most interface members are implemented explicitly, so hosts reach the ribbon, status bar and
    /// utility members only through the interfaces, while the public surface shows the dependency
    /// properties.
    /// </summary>
    public class PrimaryContentControl : Control, INotifyPropertyChanged, IPrimaryClient, IPrimaryRibbonClient, IPrimaryStatusBarClient,
        IRibbonOwner, IUiServiceHost, IProjectUiSessionAwareItem, IToolbarItemControl, IQuickAccessControl,
        PrimaryContentUtilities.IPrimaryContentUtilityClient
    {
        #region Construction

        /// <summary>
        /// This is null after the parameterless constructor until Initialize adopts the primary
        /// item's session. It is a plain CLR property, so its change notification is raised by
        /// hand.
        /// </summary>
        public ProjectUiSession? Session { get; private set; }

        static PrimaryContentControl()
        {
            // Adding this type as an owner of the primary item's property with Inherits lets a
            // value set on an ancestor element flow down to this control. Any change, whether set
            // locally or inherited, is routed to PrimaryItemChanged.
            PrimaryItemProperty = RENVETIX.ElsaTia.UI.PrimaryItem.PrimaryItemProperty.AddOwner(typeof(PrimaryContentControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, PrimaryItemChanged));

            RibbonTemplatesProperty = DependencyProperty.Register("RibbonTemplates",
                                                                  typeof(RibbonTemplateCollection),
                                                                  typeof(PrimaryContentControl), new PropertyMetadata(null));
            StandardRibbonTemplatesProperty = DependencyProperty.Register("StandardRibbonTemplates",
                                                                          typeof(RibbonTemplateCollection),
                                                                          typeof(PrimaryContentControl), new PropertyMetadata(null));
            AdditionalRibbonTemplatesProperty = DependencyProperty.Register("AdditionalRibbonTemplates",
                                                                            typeof(IEnumerable<RibbonTemplateCollection>),
                                                                            typeof(PrimaryContentControl), new PropertyMetadata(null));
            RibbonTabsProperty = DependencyProperty.Register("RibbonTabs",
                                                             typeof(RibbonTabsCollection),
                                                             typeof(PrimaryContentControl), new PropertyMetadata(null));
            RibbonContextualTabGroupProperty = DependencyProperty.Register("RibbonContextualTabGroup",
                                                                           typeof(RibbonContextualTabGroup),
                                                                           typeof(PrimaryContentControl), new PropertyMetadata(null));
            // A coerce callback in PrimaryContentUtilities runs on this property, so the value
            // read back may differ from the value assigned.
            AdditionalRibbonContextualTabGroupsProperty = DependencyProperty.Register("AdditionalRibbonContextualTabGroups",
                                                                                      typeof(IReadOnlyList<RibbonContextualTabGroup>),
                                                                                      typeof(PrimaryContentControl), new PropertyMetadata(null, null,
                                                                                          PrimaryContentUtilities.CoerceAdditionalRibbonContextualTabGroupsProperty));

            StatusBarProperty = DependencyProperty.Register("StatusBar", typeof(StatusBar),
                                                             typeof(PrimaryContentControl), new PropertyMetadata(null));
            ToolbarTemplatesProperty = DependencyProperty.Register("ToolbarTemplates",
                                                                   typeof(ToolbarTemplateCollection),
                                                                   typeof(PrimaryContentControl), new PropertyMetadata(null));
            StandardToolbarTemplatesProperty = DependencyProperty.Register("StandardToolbarTemplates",
                                                                          typeof(ToolbarTemplateCollection),
                                                                          typeof(PrimaryContentControl), new PropertyMetadata(null));
            ToolbarItemsProperty = DependencyProperty.Register("ToolbarItems",
                                                              typeof(ToolbarItemsCollection),
                                                              typeof(PrimaryContentControl), new PropertyMetadata(null));
            ToolbarsProperty = DependencyProperty.Register("Toolbars",
                                                          typeof(ToolbarTrayCollection),
                                                          typeof(PrimaryContentControl), new PropertyMetadata(null));

            StandardQuickAccessTemplatesProperty = DependencyProperty.Register("StandardQuickAccessTemplates",
                                                                               typeof(QuickAccessTemplateCollection),
                                                                               typeof(PrimaryContentControl), new PropertyMetadata(null));
            QuickAccessTemplatesProperty = DependencyProperty.Register("QuickAccessTemplates",
                                                                       typeof(QuickAccessTemplateCollection),
                                                                       typeof(PrimaryContentControl), new PropertyMetadata(null));
            QuickAccessItemsProperty = DependencyProperty.Register("QuickAccessItems",
                                                                   typeof(QuickAccessItems),
                                                                   typeof(PrimaryContentControl), new PropertyMetadata(null));

            // This makes WPF look up the theme style keyed by this type, which supplies the
            // control's template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PrimaryContentControl), new FrameworkPropertyMetadata(typeof(PrimaryContentControl)));
        }
        /// <summary>
        /// Only ribbon tabs, ribbon templates, toolbar items and toolbar templates get empty
        /// collections here. The standard templates, Toolbars, StatusBar and quick-access
        /// properties stay null, and quick access is installed only by the session constructor.
        /// </summary>
        public PrimaryContentControl()
        {
            RibbonTabs = new RibbonTabsCollection();
            RibbonTemplates = new RibbonTemplateCollection();

            ToolbarItems = new ToolbarItemsCollection();
            ToolbarTemplates = new ToolbarTemplateCollection();
        }
        /// <summary>
        /// The constructor chains to this() first so the collections exist, then sets Session
        /// before InstallQuickAccess so an override can read it. Because a virtual call from a
        /// constructor runs before the derived constructor body, an override must not rely on state
        /// that the body sets.
        /// </summary>
        public PrimaryContentControl(ProjectUiSession session) : this()
        {
            Session = session;
            InstallQuickAccess();
        }

        #endregion
        #region Events

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Every effective dependency property change reaches this method, so this override
        /// forwards the property's registered name to INotifyPropertyChanged listeners after the
        /// base processing has run.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            OnPropertyChanged(e.Property.Name);
        }
        /// <summary>
        /// CLR-only properties such as Session use this overload, because they never pass through
        /// the dependency-property path above.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        #region Primary Item

        private static readonly DependencyProperty PrimaryItemProperty;

        /// <summary>
        /// The metadata is registered for this owner type, so d is this control or a subclass, and
        /// the cast holds.
        /// </summary>
        private static void PrimaryItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var client = (PrimaryContentControl)d;
            client.PrimaryItemChanged((PrimaryItem?)e.OldValue, (PrimaryItem?)e.NewValue);
        }
        /// <summary>
        /// The default does nothing. Overrides receive both values, and either one may be null.
        /// </summary>
        protected virtual void PrimaryItemChanged(PrimaryItem? oldValue, PrimaryItem? newValue)
        {

        }
        public PrimaryItem? PrimaryItem
        {
            get { return (PrimaryItem?)GetValue(PrimaryItemProperty); }
            private set { SetValue(PrimaryItemProperty, value); }
        }

        /// <summary>
        /// PrimaryItem is assigned first, so the change callback has run before
        /// OnPrimaryClientInitialize. Session is replaced only when it differs, and the manual
        /// notification covers that case because Session is not a dependency property.
        /// </summary>
        void IPrimaryClient.Initialize(PrimaryItem primaryItem)
        {
            PrimaryItem = primaryItem;
            if (primaryItem != null && Session != primaryItem.Session)
            {
                Session = primaryItem.Session;

                OnPropertyChanged(nameof(Session));
            }
            OnPrimaryClientInitialize(primaryItem);
        }
        /// <summary>
        /// Overrides that skip the base call leave the cut, copy and paste registration unwired.
        /// Each call adds the three handlers again.
        /// </summary>
        protected virtual void OnPrimaryClientInitialize(PrimaryItem primaryItem)
        {
            primaryItem.Activated += OnPrimaryItemActivated;
            primaryItem.Deactivated += OnPrimaryItemDeactivated;
            primaryItem.Closed += PrimaryItem_Closed;
        }

        /// <summary>
        /// The lookup prefers the primary item's service and falls back to the session main
        /// window's service. For example, a control built with a session but not yet initialized
        /// uses the main window's service, and a control with neither throws.
        /// </summary>
        public IUiService UiService
        {
            get
            {
                if (PrimaryItem != null)
                {
                    return PrimaryItem.UiService;
                }
                if (Session != null)
                {
                    return Session.MainWindow.UiService;
                }
                throw new InvalidOperationException("The control must be added as primary item before this method can be used.".NlsNeutral());
            }
        }

        #endregion
        #region Cut/Paste management

        protected CutCopyPasteProviderType CopyProviderType = CutCopyPasteProviderType.Control;

        //setzt den Handler für die Cut/Paste Commands, wenn das Control anzeigt wird

        private void OnPrimaryItemActivated(object? sender, EventArgs? e)
        {
            // Floating items never register commands; only docked items with a session, a main
            // window and a primary item do.
            if (Session != null && Session.MainWindow != null && PrimaryItem != null && !PrimaryItem.IsFloating)
            {
                var manager = Session.CutCopyPasteManager;
                if (manager != null)
                {
                    // A copy-only provider registers its copy command alongside fresh
                    // DefaultCutCopyPasteCommand placeholders for cut and paste, with an empty
                    // menu list. When the control implements both interfaces, the full provider's
                    // call runs after it.
                    var c = GetCopyProvider;
                    if (c != null)
                    {
                        manager.UpdateCommands(this, new DefaultCutCopyPasteCommand(), c.CopyCommand, new DefaultCutCopyPasteCommand(), new List<MenuItem>());
                    }

                    var cb = GetCutCopyPasteProvider;
                    if (cb != null)
                    {
                        manager.UpdateCommands(this, cb.CutCommand, cb.CopyCommand, cb.PasteCommand, cb.ContextMenuItems);
                    }
                }
            }
        }

        //entfernt den Handler für die Cut/Paste Commands, wenn die Control versteckt wird.

        private void OnPrimaryItemDeactivated(object? sender, EventArgs? e)
        {
            // Deactivation does not check IsFloating, so it unregisters even for items that
            // activation skipped.
            if (Session != null && Session.MainWindow != null)
            {
                var manager = Session.CutCopyPasteManager;
                manager?.Deactivated(this);
            }
        }

        private void PrimaryItem_Closed(object? sender, FloatableItem.CloseEventArgs e)
        {
            // Closing unregisters the control the same way as deactivation, and a missing manager
            // is tolerated.
            if (Session != null && Session.MainWindow != null)
            {
                var manager = Session.CutCopyPasteManager;
                manager?.Deactivated(this);
            }
        }

        /// <summary>
        /// By default this is the control itself, and it is null unless the control implements the
        /// interface. Overrides may return a separate provider object.
        /// </summary>
        protected virtual ICutCopyPasteProvider? GetCutCopyPasteProvider => this as ICutCopyPasteProvider;

        protected virtual ICopyProvider? GetCopyProvider => this as ICopyProvider;

        #endregion
        #region Ribbon

        public static readonly DependencyProperty RibbonTemplatesProperty;
        public static readonly DependencyProperty StandardRibbonTemplatesProperty;
        public static readonly DependencyProperty AdditionalRibbonTemplatesProperty;
        public static readonly DependencyProperty RibbonTabsProperty;
        public static readonly DependencyProperty RibbonContextualTabGroupProperty;
        public static readonly DependencyProperty AdditionalRibbonContextualTabGroupsProperty;

        public RibbonTemplateCollection RibbonTemplates
        {
            get { return (RibbonTemplateCollection)GetValue(RibbonTemplatesProperty); }
            set { SetValue(RibbonTemplatesProperty, value); }
        }
        public RibbonTemplateCollection StandardRibbonTemplates
        {
            get { return (RibbonTemplateCollection)GetValue(StandardRibbonTemplatesProperty); }
            set { SetValue(StandardRibbonTemplatesProperty, value); }
        }
        public IEnumerable<RibbonTemplateCollection> AdditionalRibbonTemplates
        {
            get { return (IEnumerable<RibbonTemplateCollection>)GetValue(AdditionalRibbonTemplatesProperty); }
            set { SetValue(AdditionalRibbonTemplatesProperty, value); }
        }

        public RibbonTabsCollection RibbonTabs
        {
            get { return (RibbonTabsCollection)GetValue(RibbonTabsProperty); }
            set { SetValue(RibbonTabsProperty, value); }
        }
        public RibbonContextualTabGroup RibbonContextualTabGroup
        {
            get { return (RibbonContextualTabGroup)GetValue(RibbonContextualTabGroupProperty); }
            set { SetValue(RibbonContextualTabGroupProperty, value); }
        }
        public IReadOnlyList<RibbonContextualTabGroup> AdditionalRibbonContextualTabGroups
        {
            get { return (IReadOnlyList<RibbonContextualTabGroup>)GetValue(AdditionalRibbonContextualTabGroupsProperty); }
            set { SetValue(AdditionalRibbonContextualTabGroupsProperty, value); }
        }

        /// <summary>
        /// This stays null until CreateRibbon assigns it through the utility-client setter below.
        /// </summary>
        private Ribbon? Ribbon;
        Ribbon? PrimaryContentUtilities.IPrimaryContentUtilityClient.Ribbon
        {
            get { return Ribbon; }
            set { Ribbon = value; }
        }
        Ribbon? IPrimaryRibbonClient.Ribbon
        {
            get
            {
                // The first access through this interface creates the ribbon and calls
                // OnRibbonCreated with it; later accesses return the stored instance.
                if (Ribbon == null)
                {
                    PrimaryContentUtilities.CreateRibbon(this);
                    OnRibbonCreated(Ribbon!);
                }
                return Ribbon;
            }
        }
        /// <summary>
        /// With the default GetZoomClient returning null, nothing is added. Otherwise the zoom
        /// client's input bindings, passed through ExceptNulls and copied into an array, are
        /// appended to the ribbon's own bindings.
        /// </summary>
        protected virtual void OnRibbonCreated(Ribbon ribbon)
        {
            var zoomClient = GetZoomClient();
            if (zoomClient is null)
            {
                return;
            }
            var bindings = zoomClient.InputBindings;
            if (bindings is null)
            {
                return;
            }
            ribbon.InputBindings.AddRange(bindings.ExceptNulls().ToArray());
        }

        RibbonMergeInfo IPrimaryRibbonClient.GetRibbonMergeInfo()
        {
            return PrimaryContentUtilities.GetRibbonMergeInfo(this);
        }
        RibbonMergeInfo IPrimaryRibbonClient.GetFloatingRibbonMergeInfo()
        {
            return PrimaryContentUtilities.GetFloatingRibbonMergeInfo(this);
        }

        /// <summary>
        /// This only holds a value that the ribbon host stores and reads back; the control itself
        /// does not interpret it.
        /// </summary>
        private string? RememberedSelectedTab;
        string? IPrimaryRibbonClient.InternalRememberedSelectedTab
        {
            get { return RememberedSelectedTab; }
            set { RememberedSelectedTab = value; }
        }

        IEnumerable<IRibbonTemplates> IRibbonOwner.Templates => PrimaryContentUtilities.GetTemplates(this);

        /// <summary>
        /// When no DataContext is set, ribbon bindings resolve against the control itself, as
        /// ToolBarDataContext does below.
        /// </summary>
        object IRibbonOwner.RibbonDataContext => DataContext ?? this;

        #endregion
        #region Status Bar

        public static readonly DependencyProperty StatusBarProperty;
        StatusBar IPrimaryStatusBarClient.StatusBar
        {
            get
            {
                // Every read pushes StatusBarDataContext into the status bar before it is
                // returned. StatusBar defaults to null, so the result is null unless the property
                // has been set.
                StatusBars.StatusBar.SetStatusBarItemsDataContext(StatusBar, StatusBarDataContext);
                return StatusBar!;
            }
        }

        IPrimaryZoomClient? IPrimaryStatusBarClient.ZoomClient => GetZoomClient();

        /// <summary>
        /// Returning null here means the status bar gets no zoom client and OnRibbonCreated adds no
        /// input bindings.
        /// </summary>
        protected virtual IPrimaryZoomClient? GetZoomClient()
        {
            return null;
        }

        public StatusBar? StatusBar
        {
            get { return (StatusBar?)GetValue(StatusBarProperty); }
            set { SetValue(StatusBarProperty, value); }
        }
        /// <summary>
        /// Unlike the ribbon and toolbar contexts, this defaults to the control itself and ignores
        /// DataContext.
        /// </summary>
        protected virtual object StatusBarDataContext => this;

        #endregion
        #region ToolBar

        public virtual object ToolBarDataContext => DataContext ?? this;

        public bool HasToolbar
        {
            // For a freshly constructed control this is false, because ToolbarItems starts as an
            // empty collection. It is a computed CLR property and raises no change notification of
            // its own.
            get
            {
                var items = ToolbarItems;
                return (items != null && items.Any());
            }
        }
        public bool HasToolbarTray
        {
            get
            {
                // Toolbars is never created by this class, so this stays false until a tray
                // collection with at least one entry is assigned.
                var items = Toolbars;
                return (items != null && items.Any());
            }
        }

        public static readonly DependencyProperty ToolbarTemplatesProperty;
        public static readonly DependencyProperty StandardToolbarTemplatesProperty;
        public static readonly DependencyProperty ToolbarItemsProperty;
        public static readonly DependencyProperty ToolbarsProperty;

        public ToolbarTemplateCollection ToolbarTemplates
        {
            get { return (ToolbarTemplateCollection)GetValue(ToolbarTemplatesProperty); }
            set { SetValue(ToolbarTemplatesProperty, value); }
        }
        public ToolbarTemplateCollection StandardToolbarTemplates
        {
            get { return (ToolbarTemplateCollection)GetValue(StandardToolbarTemplatesProperty); }
            set { SetValue(StandardToolbarTemplatesProperty, value); }
        }

        public ToolbarItemsCollection ToolbarItems
        {
            get { return (ToolbarItemsCollection)GetValue(ToolbarItemsProperty); }
            set { SetValue(ToolbarItemsProperty, value); }
        }
        public ToolbarTrayCollection Toolbars
        {
            get { return (ToolbarTrayCollection)GetValue(ToolbarsProperty); }
            set { SetValue(ToolbarsProperty, value); }
        }

        #endregion
        #region Quick access

        public static readonly DependencyProperty StandardQuickAccessTemplatesProperty;
        public static readonly DependencyProperty QuickAccessTemplatesProperty;
        public static readonly DependencyProperty QuickAccessItemsProperty;

        public QuickAccessTemplateCollection StandardQuickAccessTemplates
        {
            get { return (QuickAccessTemplateCollection)GetValue(StandardQuickAccessTemplatesProperty); }
            set { SetValue(StandardQuickAccessTemplatesProperty, value); }
        }
        public QuickAccessTemplateCollection QuickAccessTemplates
        {
            get { return (QuickAccessTemplateCollection)GetValue(QuickAccessTemplatesProperty); }
            set { SetValue(QuickAccessTemplatesProperty, value); }
        }
        public QuickAccessItems QuickAccessItems
        {
            get { return (QuickAccessItems)GetValue(QuickAccessItemsProperty); }
            set { SetValue(QuickAccessItemsProperty, value); }
        }

        /// <summary>
        /// This is called only from the session constructor. It replaces QuickAccessTemplates and
        /// QuickAccessItems with new instances and adds three named items in this order, leaving
        /// StandardQuickAccessTemplates untouched.
        /// </summary>
        protected virtual void InstallQuickAccess()
        {
            QuickAccessTemplates = new QuickAccessTemplateCollection();
            QuickAccessItems = new QuickAccessItems();
            QuickAccessItems.Add(new QuickAccessItem("QuickSaveButton"));
            QuickAccessItems.Add(new QuickAccessItem("QuickUndoButton"));
            QuickAccessItems.Add(new QuickAccessItem("QuickRedoButton"));
        }

        #endregion
    }
}
