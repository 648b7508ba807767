/*
 * Exposes application-level preferences as WPF dependency properties for the XAML part of this
 * partial class. There is one auto-open choice and one window-open choice per tool window, plus
 * two flags for activating contextual ribbon tabs on selection. On construction, Initialize builds
 * the option arrays and picks each property's current entry by using the integer stored in the
 * session's setting as an index into that array, falling back to entry 0 when there is no session
 * or the stored number is out of range. Each option property is registered with a change callback
 * that passes its setting key to Extensions, so every key appears twice: once in the registration
 * and once in the load method. Session must be assigned before Initialize runs, and Initialize
 * must run before InitializeComponent.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Preferences;
using static RENVETIX.ElsaTia.UI.Preferences.DropDownPreference;
using System.Windows;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViews;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Documents;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Links;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Memos;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Tags;
using RENVETIX.ElsaTia.UI.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    public partial class ApplicationPreferences : UI.Preferences.ApplicationPreferences
    {
        #region constructors
        /// <summary>
        /// With no session, Session stays null, so every option lookup returns entry 0 of its array
        /// and the ribbon-flag handlers return without touching any setting.
        /// </summary>
        public ApplicationPreferences()
        {
            // Initialize runs before InitializeComponent so that AutoOpenOptions,
            // WindowOpenOptions and every selected option are already populated when the
            // XAML-defined content is created.
            Initialize();
            InitializeComponent();
        }

        /// <summary>
        /// Hands the UI service to the base preferences class and keeps the session, which is the
        /// only source and target of stored settings in this class.
        /// </summary>
        public ApplicationPreferences(ApplicationUiSession session, IUiService uiService) : base(uiService)
        {
            // Must be assigned before Initialize: GetAutoOpenOption and GetWindowOpenOption read
            // Session, and while it is still null they return entry 0 instead of the stored
            // choices.
            Session = session;

            // Same order as the parameterless constructor, but now Session is in place, so the
            // stored choices are picked up.
            Initialize();
            InitializeComponent();
        }

        /// <summary>
        /// Fills the auto-open group first, then the window-open group. Each load method creates
        /// its own array before any lookup, because the lookup methods index into that array.
        /// </summary>
        private void Initialize()
        {
            LoadAutoOpenOptions();
            LoadWindowOpenOptions();
        }
        #endregion



        public string VersionText { get; private set; }
        /// <summary>
        /// Get-only, so it is fixed for the lifetime of the instance. It is null when the
        /// parameterless constructor was used, and every method here that reads or writes settings
        /// checks for that first.
        /// </summary>
        public ApplicationUiSession Session { get; }

        #region auto open and window open options

        /// <summary>
        /// Choices offered for every auto-open property. An entry's position in the array is the
        /// integer stored in the setting, so the order returned by GetDefaultAutoOpenOptions
        /// defines what each stored number means. Set once in LoadAutoOpenOptions.
        /// </summary>
        public Option<ToolAutoOpenOptions>[] AutoOpenOptions { get; private set; }

        /// <summary>
        /// One property per tool window follows; each wraps the dependency property of the same
        /// name registered below and holds the selected entry of AutoOpenOptions.
        /// </summary>
        public Option<ToolAutoOpenOptions> AutoOpenDocumentsBrowser { get => (Option<ToolAutoOpenOptions>)GetValue(AutoOpenDocumentsBrowserProperty); set => SetValue(AutoOpenDocumentsBrowserProperty, value); }

        public Option<ToolAutoOpenOptions> AutoOpenQuotationsBrowser { get => (Option<ToolAutoOpenOptions>)GetValue(AutoOpenQuotationsBrowserProperty); set => SetValue(AutoOpenQuotationsBrowserProperty, value); }

        public Option<ToolAutoOpenOptions> AutoOpenCodesBrowser { get => (Option<ToolAutoOpenOptions>)GetValue(AutoOpenCodesBrowserProperty); set => SetValue(AutoOpenCodesBrowserProperty, value); }

        public Option<ToolAutoOpenOptions> AutoOpenMemosBrowser { get => (Option<ToolAutoOpenOptions>)GetValue(AutoOpenMemosBrowserProperty); set => SetValue(AutoOpenMemosBrowserProperty, value); }

        public Option<ToolAutoOpenOptions> AutoOpenNetworkViewsBrowser { get => (Option<ToolAutoOpenOptions>)GetValue(AutoOpenNetworkViewsBrowserProperty); set => SetValue(AutoOpenNetworkViewsBrowserProperty, value); }

        public Option<ToolAutoOpenOptions> AutoOpenProjectExplorer { get => (Option<ToolAutoOpenOptions>)GetValue(AutoOpenProjectExplorerProperty); set => SetValue(AutoOpenProjectExplorerProperty, value); }

        public Option<ToolAutoOpenOptions> AutoOpenCodeCooccurrence { get => (Option<ToolAutoOpenOptions>)GetValue(AutoOpenCodeCooccurrenceProperty); set => SetValue(AutoOpenCodeCooccurrenceProperty, value); }

        public Option<ToolAutoOpenOptions> AutoOpenDocumentsManager { get => (Option<ToolAutoOpenOptions>)GetValue(AutoOpenDocumentsManagerProperty); set => SetValue(AutoOpenDocumentsManagerProperty, value); }

        public Option<ToolAutoOpenOptions> AutoOpenQuotationsManager { get => (Option<ToolAutoOpenOptions>)GetValue(AutoOpenQuotationsManagerProperty); set => SetValue(AutoOpenQuotationsManagerProperty, value); }

        public Option<ToolAutoOpenOptions> AutoOpenTagsManager { get => (Option<ToolAutoOpenOptions>)GetValue(AutoOpenTagsManagerProperty); set => SetValue(AutoOpenTagsManagerProperty, value); }

        public Option<ToolAutoOpenOptions> AutoOpenMemosManager { get => (Option<ToolAutoOpenOptions>)GetValue(AutoOpenMemosManagerProperty); set => SetValue(AutoOpenMemosManagerProperty, value); }

        public Option<ToolAutoOpenOptions> AutoOpenLinksManager { get => (Option<ToolAutoOpenOptions>)GetValue(AutoOpenLinksManagerProperty); set => SetValue(AutoOpenLinksManagerProperty, value); }

        public Option<ToolAutoOpenOptions> AutoOpenNetworkViewsManager { get => (Option<ToolAutoOpenOptions>)GetValue(AutoOpenNetworkViewsManagerProperty); set => SetValue(AutoOpenNetworkViewsManagerProperty, value); }






        /// <summary>
        /// Each registration starts from the default of the option type and has a change callback
        /// that passes the tool's auto-open setting key, the changed element and the change
        /// arguments to Extensions.AutoOpenOptionPropertyChanged. The key given here must be the
        /// same key read for this property in LoadAutoOpenOptions; otherwise the loaded value and
        /// the changed value would refer to different settings.
        /// </summary>
        public static readonly DependencyProperty AutoOpenDocumentsBrowserProperty = DependencyProperty.Register(nameof(AutoOpenDocumentsBrowser), typeof(Option<ToolAutoOpenOptions>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<ToolAutoOpenOptions>), (d, e) => Extensions.AutoOpenOptionPropertyChanged(DocumentsBrowser.AutoOpenOptionSetting, d, e)));
        /// <summary>
        /// The quotations browser is keyed by ProjectAutoOpenOptionSetting rather than an
        /// AutoOpenOptionSetting member, and LoadAutoOpenOptions reads that same key for it.
        /// </summary>
        public static readonly DependencyProperty AutoOpenQuotationsBrowserProperty = DependencyProperty.Register(nameof(AutoOpenQuotationsBrowser), typeof(Option<ToolAutoOpenOptions>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<ToolAutoOpenOptions>), (d, e) => Extensions.AutoOpenOptionPropertyChanged(QuotationsBrowser.ProjectAutoOpenOptionSetting, d, e)));
        public static readonly DependencyProperty AutoOpenCodesBrowserProperty = DependencyProperty.Register(nameof(AutoOpenCodesBrowser), typeof(Option<ToolAutoOpenOptions>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<ToolAutoOpenOptions>), (d, e) => Extensions.AutoOpenOptionPropertyChanged(CodesBrowser.AutoOpenOptionSetting, d, e)));
        public static readonly DependencyProperty AutoOpenMemosBrowserProperty = DependencyProperty.Register(nameof(AutoOpenMemosBrowser), typeof(Option<ToolAutoOpenOptions>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<ToolAutoOpenOptions>), (d, e) => Extensions.AutoOpenOptionPropertyChanged(MemosBrowser.AutoOpenOptionSetting, d, e)));

        public static readonly DependencyProperty AutoOpenNetworkViewsBrowserProperty = DependencyProperty.Register(nameof(AutoOpenNetworkViewsBrowser), typeof(Option<ToolAutoOpenOptions>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<ToolAutoOpenOptions>), (d, e) => Extensions.AutoOpenOptionPropertyChanged(NetworkViewsBrowser.AutoOpenOptionSetting, d, e)));
        public static readonly DependencyProperty AutoOpenProjectExplorerProperty = DependencyProperty.Register(nameof(AutoOpenProjectExplorer), typeof(Option<ToolAutoOpenOptions>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<ToolAutoOpenOptions>), (d, e) => Extensions.AutoOpenOptionPropertyChanged(ProjectExplorerBrowser.AutoOpenOptionSetting, d, e)));
        public static readonly DependencyProperty AutoOpenCodeCooccurrenceProperty = DependencyProperty.Register(nameof(AutoOpenCodeCooccurrence), typeof(Option<ToolAutoOpenOptions>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<ToolAutoOpenOptions>), (d, e) => Extensions.AutoOpenOptionPropertyChanged(CodeCooccurrenceBrowser.AutoOpenOptionSetting, d, e)));
        public static readonly DependencyProperty AutoOpenDocumentsManagerProperty = DependencyProperty.Register(nameof(AutoOpenDocumentsManager), typeof(Option<ToolAutoOpenOptions>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<ToolAutoOpenOptions>), (d, e) => Extensions.AutoOpenOptionPropertyChanged(DocumentsManager.AutoOpenOptionSetting, d, e)));

        public static readonly DependencyProperty AutoOpenQuotationsManagerProperty = DependencyProperty.Register(nameof(AutoOpenQuotationsManager), typeof(Option<ToolAutoOpenOptions>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<ToolAutoOpenOptions>), (d, e) => Extensions.AutoOpenOptionPropertyChanged(QuotationsManager.AutoOpenOptionSetting, d, e)));
        public static readonly DependencyProperty AutoOpenTagsManagerProperty = DependencyProperty.Register(nameof(AutoOpenTagsManager), typeof(Option<ToolAutoOpenOptions>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<ToolAutoOpenOptions>), (d, e) => Extensions.AutoOpenOptionPropertyChanged(TagsManager.AutoOpenOptionSetting, d, e)));
        public static readonly DependencyProperty AutoOpenMemosManagerProperty = DependencyProperty.Register(nameof(AutoOpenMemosManager), typeof(Option<ToolAutoOpenOptions>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<ToolAutoOpenOptions>), (d, e) => Extensions.AutoOpenOptionPropertyChanged(MemosManager.AutoOpenOptionSetting, d, e)));
        public static readonly DependencyProperty AutoOpenLinksManagerProperty = DependencyProperty.Register(nameof(AutoOpenLinksManager), typeof(Option<ToolAutoOpenOptions>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<ToolAutoOpenOptions>), (d, e) => Extensions.AutoOpenOptionPropertyChanged(LinkManager.AutoOpenOptionSetting, d, e)));

        public static readonly DependencyProperty AutoOpenNetworkViewsManagerProperty = DependencyProperty.Register(nameof(AutoOpenNetworkViewsManager), typeof(Option<ToolAutoOpenOptions>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<ToolAutoOpenOptions>), (d, e) => Extensions.AutoOpenOptionPropertyChanged(NetworkViewsManager.AutoOpenOptionSetting, d, e)));



        /// <summary>
        /// Builds the array first, then resolves every property from its stored setting. Each
        /// assignment goes through SetValue, so a value that differs from the property's current
        /// one raises the change callback registered above, with the same setting key.
        /// </summary>
        private void LoadAutoOpenOptions()
        {
            // Has to come first: GetAutoOpenOption indexes AutoOpenOptions, and until this line
            // the array has not been assigned.
            AutoOpenOptions = GetDefaultAutoOpenOptions();

            // Browser tools come first and manager tools follow; both groups share the same array
            // and the same fallback rules.
            AutoOpenDocumentsBrowser = GetAutoOpenOption(DocumentsBrowser.AutoOpenOptionSetting);
            AutoOpenQuotationsBrowser = GetAutoOpenOption(QuotationsBrowser.ProjectAutoOpenOptionSetting);
            AutoOpenCodesBrowser = GetAutoOpenOption(CodesBrowser.AutoOpenOptionSetting);
            AutoOpenMemosBrowser = GetAutoOpenOption(MemosBrowser.AutoOpenOptionSetting);
            AutoOpenNetworkViewsBrowser = GetAutoOpenOption(NetworkViewsBrowser.AutoOpenOptionSetting);
            AutoOpenProjectExplorer = GetAutoOpenOption(ProjectExplorerBrowser.AutoOpenOptionSetting);
            AutoOpenCodeCooccurrence = GetAutoOpenOption(CodeCooccurrenceBrowser.AutoOpenOptionSetting);

            // Manager tools; each reads its own setting key, falling back to entry 0 just like the
            // browsers.
            AutoOpenDocumentsManager = GetAutoOpenOption(DocumentsManager.AutoOpenOptionSetting);
            AutoOpenQuotationsManager = GetAutoOpenOption(QuotationsManager.AutoOpenOptionSetting);
            AutoOpenTagsManager = GetAutoOpenOption(TagsManager.AutoOpenOptionSetting);
            AutoOpenMemosManager = GetAutoOpenOption(MemosManager.AutoOpenOptionSetting);
            AutoOpenLinksManager = GetAutoOpenOption(LinkManager.AutoOpenOptionSetting);
            AutoOpenNetworkViewsManager = GetAutoOpenOption(NetworkViewsManager.AutoOpenOptionSetting);
        }

        /// <summary>
        /// Turns a stored integer setting into one of the AutoOpenOptions entries by using the
        /// integer as an array index. For example, with an array of three entries, a stored 2
        /// returns the third entry, while a stored 3 or -1 returns entry 0. The array must hold at
        /// least one entry, since every fallback path returns index 0.
        /// </summary>
        private Option<ToolAutoOpenOptions> GetAutoOpenOption(ApplicationSetting<int> setting)
        {
            // Without a session there is nothing to read, so the first entry is returned as the
            // default.
            if (Session == null) return AutoOpenOptions[0];

            // The setting is an int, which is why the option a user picks is remembered by its
            // position rather than by the option object itself.
            var value = Session.GetSetting(setting);
            // This range check keeps the indexing below from throwing when the stored integer has
            // no matching entry; such values select entry 0 instead.
            if (value < 0 || value >= AutoOpenOptions.Length) return AutoOpenOptions[0];

            return AutoOpenOptions[value];
        }


        /// <summary>
        /// Choices offered for every window-open property. As with AutoOpenOptions, a stored
        /// setting value is the index of its entry, so the array order defines what each stored
        /// integer means.
        /// </summary>
        public Option<WindowOpenOption>[] WindowOpenOptions { get; private set; }

        /// <summary>
        /// Window-open counterparts of the auto-open properties, one per tool, each holding the
        /// selected entry of WindowOpenOptions.
        /// </summary>
        public Option<WindowOpenOption> WindowOpenOptionDocumentsBrowser { get => (Option<WindowOpenOption>)GetValue(WindowOpenOptionDocumentsBrowserProperty); set => SetValue(WindowOpenOptionDocumentsBrowserProperty, value); }

        public Option<WindowOpenOption> WindowOpenOptionQuotationsBrowser { get => (Option<WindowOpenOption>)GetValue(WindowOpenOptionQuotationsBrowserProperty); set => SetValue(WindowOpenOptionQuotationsBrowserProperty, value); }

        public Option<WindowOpenOption> WindowOpenOptionCodesBrowser { get => (Option<WindowOpenOption>)GetValue(WindowOpenOptionCodesBrowserProperty); set => SetValue(WindowOpenOptionCodesBrowserProperty, value); }

        public Option<WindowOpenOption> WindowOpenOptionMemosBrowser { get => (Option<WindowOpenOption>)GetValue(WindowOpenOptionMemosBrowserProperty); set => SetValue(WindowOpenOptionMemosBrowserProperty, value); }

        public Option<WindowOpenOption> WindowOpenOptionNetworkViewsBrowser { get => (Option<WindowOpenOption>)GetValue(WindowOpenOptionNetworkViewsBrowserProperty); set => SetValue(WindowOpenOptionNetworkViewsBrowserProperty, value); }

        public Option<WindowOpenOption> WindowOpenOptionProjectExplorer { get => (Option<WindowOpenOption>)GetValue(WindowOpenOptionProjectExplorerProperty); set => SetValue(WindowOpenOptionProjectExplorerProperty, value); }

        /// <summary>
        /// The property and its registration use the name WindowOpenOptionCodeCooccurence, and any
        /// binding must refer to it by that exact name.
        /// </summary>
        public Option<WindowOpenOption> WindowOpenOptionCodeCooccurence { get => (Option<WindowOpenOption>)GetValue(WindowOpenOptionCodeCooccurenceProperty); set => SetValue(WindowOpenOptionCodeCooccurenceProperty, value); }

        public Option<WindowOpenOption> WindowOpenOptionDocumentsManager { get => (Option<WindowOpenOption>)GetValue(WindowOpenOptionDocumentsManagerProperty); set => SetValue(WindowOpenOptionDocumentsManagerProperty, value); }

        public Option<WindowOpenOption> WindowOpenOptionQuotationsManager { get => (Option<WindowOpenOption>)GetValue(WindowOpenOptionQuotationsManagerProperty); set => SetValue(WindowOpenOptionQuotationsManagerProperty, value); }

        public Option<WindowOpenOption> WindowOpenOptionTagsManager { get => (Option<WindowOpenOption>)GetValue(WindowOpenOptionTagsManagerProperty); set => SetValue(WindowOpenOptionTagsManagerProperty, value); }

        public Option<WindowOpenOption> WindowOpenOptionMemosManager { get => (Option<WindowOpenOption>)GetValue(WindowOpenOptionMemosManagerProperty); set => SetValue(WindowOpenOptionMemosManagerProperty, value); }

        public Option<WindowOpenOption> WindowOpenOptionLinksManager { get => (Option<WindowOpenOption>)GetValue(WindowOpenOptionLinksManagerProperty); set => SetValue(WindowOpenOptionLinksManagerProperty, value); }

        public Option<WindowOpenOption> WindowOpenOptionNetworkViewsManager { get => (Option<WindowOpenOption>)GetValue(WindowOpenOptionNetworkViewsManagerProperty); set => SetValue(WindowOpenOptionNetworkViewsManagerProperty, value); }






        /// <summary>
        /// Same pattern as the auto-open registrations, but the callback goes to
        /// Extensions.WindowOpenOptionPropertyChanged with the tool's open setting key. Each key
        /// must match the one read in LoadWindowOpenOptions.
        /// </summary>
        public static readonly DependencyProperty WindowOpenOptionDocumentsBrowserProperty = DependencyProperty.Register(nameof(WindowOpenOptionDocumentsBrowser), typeof(Option<WindowOpenOption>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<WindowOpenOption>), (d, e) => Extensions.WindowOpenOptionPropertyChanged(DocumentsBrowser.OpenOptionSetting, d, e)));
        /// <summary>
        /// The quotations browser again uses its ProjectOpenOptionSetting key, both here and in
        /// LoadWindowOpenOptions.
        /// </summary>
        public static readonly DependencyProperty WindowOpenOptionQuotationsBrowserProperty = DependencyProperty.Register(nameof(WindowOpenOptionQuotationsBrowser), typeof(Option<WindowOpenOption>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<WindowOpenOption>), (d, e) => Extensions.WindowOpenOptionPropertyChanged(QuotationsBrowser.ProjectOpenOptionSetting, d, e)));
        public static readonly DependencyProperty WindowOpenOptionCodesBrowserProperty = DependencyProperty.Register(nameof(WindowOpenOptionCodesBrowser), typeof(Option<WindowOpenOption>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<WindowOpenOption>), (d, e) => Extensions.WindowOpenOptionPropertyChanged(CodesBrowser.OpenOptionSetting, d, e)));
        public static readonly DependencyProperty WindowOpenOptionMemosBrowserProperty = DependencyProperty.Register(nameof(WindowOpenOptionMemosBrowser), typeof(Option<WindowOpenOption>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<WindowOpenOption>), (d, e) => Extensions.WindowOpenOptionPropertyChanged(MemosBrowser.OpenOptionSetting, d, e)));

        public static readonly DependencyProperty WindowOpenOptionNetworkViewsBrowserProperty = DependencyProperty.Register(nameof(WindowOpenOptionNetworkViewsBrowser), typeof(Option<WindowOpenOption>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<WindowOpenOption>), (d, e) => Extensions.WindowOpenOptionPropertyChanged(NetworkViewsBrowser.OpenOptionSetting, d, e)));
        public static readonly DependencyProperty WindowOpenOptionProjectExplorerProperty = DependencyProperty.Register(nameof(WindowOpenOptionProjectExplorer), typeof(Option<WindowOpenOption>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<WindowOpenOption>), (d, e) => Extensions.WindowOpenOptionPropertyChanged(ProjectExplorerBrowser.OpenOptionSetting, d, e)));
        public static readonly DependencyProperty WindowOpenOptionCodeCooccurenceProperty = DependencyProperty.Register(nameof(WindowOpenOptionCodeCooccurence), typeof(Option<WindowOpenOption>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<WindowOpenOption>), (d, e) => Extensions.WindowOpenOptionPropertyChanged(CodeCooccurrenceBrowser.OpenOptionSetting, d, e)));
        public static readonly DependencyProperty WindowOpenOptionDocumentsManagerProperty = DependencyProperty.Register(nameof(WindowOpenOptionDocumentsManager), typeof(Option<WindowOpenOption>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<WindowOpenOption>), (d, e) => Extensions.WindowOpenOptionPropertyChanged(DocumentsManager.OpenOptionSetting, d, e)));

        public static readonly DependencyProperty WindowOpenOptionQuotationsManagerProperty = DependencyProperty.Register(nameof(WindowOpenOptionQuotationsManager), typeof(Option<WindowOpenOption>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<WindowOpenOption>), (d, e) => Extensions.WindowOpenOptionPropertyChanged(QuotationsManager.OpenOptionSetting, d, e)));
        public static readonly DependencyProperty WindowOpenOptionTagsManagerProperty = DependencyProperty.Register(nameof(WindowOpenOptionTagsManager), typeof(Option<WindowOpenOption>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<WindowOpenOption>), (d, e) => Extensions.WindowOpenOptionPropertyChanged(TagsManager.OpenOptionSetting, d, e)));
        public static readonly DependencyProperty WindowOpenOptionMemosManagerProperty = DependencyProperty.Register(nameof(WindowOpenOptionMemosManager), typeof(Option<WindowOpenOption>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<WindowOpenOption>), (d, e) => Extensions.WindowOpenOptionPropertyChanged(MemosManager.OpenOptionSetting, d, e)));
        public static readonly DependencyProperty WindowOpenOptionLinksManagerProperty = DependencyProperty.Register(nameof(WindowOpenOptionLinksManager), typeof(Option<WindowOpenOption>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<WindowOpenOption>), (d, e) => Extensions.WindowOpenOptionPropertyChanged(LinkManager.OpenOptionSetting, d, e)));

        public static readonly DependencyProperty WindowOpenOptionNetworkViewsManagerProperty = DependencyProperty.Register(nameof(WindowOpenOptionNetworkViewsManager), typeof(Option<WindowOpenOption>), typeof(ApplicationPreferences), new PropertyMetadata(default(Option<WindowOpenOption>), (d, e) => Extensions.WindowOpenOptionPropertyChanged(NetworkViewsManager.OpenOptionSetting, d, e)));




        /// <summary>
        /// Mirrors LoadAutoOpenOptions for the window-open group: it creates the array, then
        /// selects each property's entry from its stored setting. Assigning a value that differs
        /// from the current one raises the registered change callback.
        /// </summary>
        private void LoadWindowOpenOptions()
        {
            // Must come before the lookups, which index WindowOpenOptions.
            WindowOpenOptions = GetDefaultWindowOpenOptions();

            // Browser tools first, then manager tools. Each line must use the same setting key as
            // the matching registration above.
            WindowOpenOptionDocumentsBrowser = GetWindowOpenOption(DocumentsBrowser.OpenOptionSetting);
            WindowOpenOptionQuotationsBrowser = GetWindowOpenOption(QuotationsBrowser.ProjectOpenOptionSetting);
            WindowOpenOptionCodesBrowser = GetWindowOpenOption(CodesBrowser.OpenOptionSetting);
            WindowOpenOptionMemosBrowser = GetWindowOpenOption(MemosBrowser.OpenOptionSetting);
            WindowOpenOptionNetworkViewsBrowser = GetWindowOpenOption(NetworkViewsBrowser.OpenOptionSetting);
            WindowOpenOptionProjectExplorer = GetWindowOpenOption(ProjectExplorerBrowser.OpenOptionSetting);
            WindowOpenOptionCodeCooccurence = GetWindowOpenOption(CodeCooccurrenceBrowser.OpenOptionSetting);

            WindowOpenOptionDocumentsManager = GetWindowOpenOption(DocumentsManager.OpenOptionSetting);
            WindowOpenOptionQuotationsManager = GetWindowOpenOption(QuotationsManager.OpenOptionSetting);
            WindowOpenOptionTagsManager = GetWindowOpenOption(TagsManager.OpenOptionSetting);
            WindowOpenOptionMemosManager = GetWindowOpenOption(MemosManager.OpenOptionSetting);
            WindowOpenOptionLinksManager = GetWindowOpenOption(LinkManager.OpenOptionSetting);
            WindowOpenOptionNetworkViewsManager = GetWindowOpenOption(NetworkViewsManager.OpenOptionSetting);
        }

        /// <summary>
        /// Same lookup as GetAutoOpenOption, but against WindowOpenOptions: no session or an
        /// out-of-range stored value gives entry 0, and otherwise the stored integer is the index.
        /// With two entries, for instance, a stored 1 picks the second and a stored 2 falls back to
        /// the first.
        /// </summary>
        private Option<WindowOpenOption> GetWindowOpenOption(ApplicationSetting<int> setting)
        {
            // No session means no stored value to read, so the first entry is returned.
            if (Session == null) return WindowOpenOptions[0];

            var value = Session.GetSetting(setting);
            // Same guard as in the auto-open lookup. The array must not be empty, because this
            // fallback indexes entry 0.
            if (value < 0 || value >= WindowOpenOptions.Length) return WindowOpenOptions[0];

            return WindowOpenOptions[value];
        }

        #endregion

        #region contextual ribbon tools

        /// <summary>
        /// Whether selecting a document activates its contextual ribbon tab. It starts as true, the
        /// default given in the registration, and is stored through
        /// DocumentBusinessLogic.ActivateContextualRibbonTabOnSelectionSetting whenever it changes.
        /// </summary>
        public bool ActivateDocumentContextualRibbonTabOnSelection { get => (bool)GetValue(ActivateDocumentContextualRibbonTabOnSelectionProperty); set => SetValue(ActivateDocumentContextualRibbonTabOnSelectionProperty, value); }
        /// <summary>
        /// The lambda forwards to the static handler below; WPF invokes it only when the property's
        /// effective value actually changes.
        /// </summary>
        public static readonly DependencyProperty ActivateDocumentContextualRibbonTabOnSelectionProperty = DependencyProperty.Register(nameof(ActivateDocumentContextualRibbonTabOnSelection), typeof(bool), typeof(ApplicationPreferences), new PropertyMetadata(true, (d, e) => ActivateDocumentContextualRibbonTabOnSelectionChanged(d, e)));
        /// <summary>
        /// Static entry point that matches the callback signature. It casts the element back to
        /// this class and passes the old and new values, unboxed to bool, to the instance handler.
        /// </summary>
        private static void ActivateDocumentContextualRibbonTabOnSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ApplicationPreferences)d).ActivateDocumentContextualRibbonTabOnSelectionChanged((bool)e.OldValue, (bool)e.NewValue);
        }
        /// <summary>
        /// Writes the new flag into the session's setting. The old value is received, but only the
        /// new one is compared and stored.
        /// </summary>
        private void ActivateDocumentContextualRibbonTabOnSelectionChanged(bool oldValue, bool newValue)
        {
            // Nothing is stored without a session, so toggling the flag then changes only the
            // dependency property.
            if (Session == null)
                return;

            // Reading first and writing only when the values differ skips the SetSetting call when
            // the stored value already agrees; for example, a stored true with newValue true
            // leaves the setting untouched.
            if (Session.GetSetting(DocumentBusinessLogic.ActivateContextualRibbonTabOnSelectionSetting) != newValue)
                Session.SetSetting(DocumentBusinessLogic.ActivateContextualRibbonTabOnSelectionSetting, newValue);
        }

        /// <summary>
        /// Same as the document flag, but for selection in manager tools, stored through
        /// Manager.ActivateContextualRibbonTabOnSelectionSetting. It also defaults to true.
        /// </summary>
        public bool ActivateManagerContextualRibbonTabOnSelection { get => (bool)GetValue(ActivateManagerContextualRibbonTabOnSelectionProperty); set => SetValue(ActivateManagerContextualRibbonTabOnSelectionProperty, value); }
        /// <summary>
        /// Registered like the document flag; the callback forwards to the static handler that
        /// follows.
        /// </summary>
        public static readonly DependencyProperty ActivateManagerContextualRibbonTabOnSelectionProperty = DependencyProperty.Register(nameof(ActivateManagerContextualRibbonTabOnSelection), typeof(bool), typeof(ApplicationPreferences), new PropertyMetadata(true, (d, e) => ActivateManagerContextualRibbonTabOnSelectionChanged(d, e)));
        private static void ActivateManagerContextualRibbonTabOnSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ApplicationPreferences)d).ActivateManagerContextualRibbonTabOnSelectionChanged((bool)e.OldValue, (bool)e.NewValue);
        }
        /// <summary>
        /// Mirrors the document handler: it returns when Session is null, and otherwise stores
        /// newValue only if it differs from what the setting holds.
        /// </summary>
        private void ActivateManagerContextualRibbonTabOnSelectionChanged(bool oldValue, bool newValue)
        {
            if (Session == null)
                return;

            // Comparing before writing means a value the session already holds causes no second
            // SetSetting call.
            if (Session.GetSetting(Manager.ActivateContextualRibbonTabOnSelectionSetting) != newValue)
                Session.SetSetting(Manager.ActivateContextualRibbonTabOnSelectionSetting, newValue);
        }

        #endregion
    }
}
