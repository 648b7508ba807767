/*
 * Backs a preferences page with dependency properties for color theme, line spacing, remembering
 * the project window position, and MCP server settings, which the page's markup binds to. Each
 * property's change callback writes the new value to the registry or to session settings and
 * applies it through ColorThemeManager or McpServerController. Both constructors first load stored
 * values (Initialize), then build the markup (InitializeComponent), then prune categories
 * (PostInitialize). A setup flag for each group makes its callbacks return early while stored
 * values are being loaded, so loading does not write values back or reconfigure the server.
 */
using System;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Internals;
using RENVETIX.ElsaTia.Mcp;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Preferences;
using NLog;
using System.Windows.Threading;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia
{
    /// <summary>
    /// Interaction logic for ApplicationPreferences.xaml
    /// </summary>
    public partial class ApplicationPreferences : UI.Preferences.ApplicationPreferences
    {
        private readonly static Logger Log = LogManager.GetCurrentClassLogger();

        public ApplicationUiSession Session { get; }

        public static readonly DependencyProperty RememberProjectWindowSizeAndLocationProperty =
            DependencyProperty.Register("RememberProjectWindowSizeAndLocation", typeof(bool),
                typeof(ApplicationPreferences), new PropertyMetadata(false, RememberProjectWindowSizeAndLocationChanged));

        public bool RememberProjectWindowSizeAndLocation
        {
            get { return (bool)GetValue(RememberProjectWindowSizeAndLocationProperty); }
            set { SetValue(RememberProjectWindowSizeAndLocationProperty, value); }
        }

        /// <summary>
        /// Returns without writing when there is no Session, as with the parameterless constructor.
        /// It also returns when the stored setting already equals the new value, so the assignment
        /// in Initialize, which reads that same setting, never writes it back.
        /// </summary>
        private static void RememberProjectWindowSizeAndLocationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ApplicationPreferences prefs = (ApplicationPreferences)d;

            if (prefs.Session == null)
            {
                return;
            }

            bool remember = (bool)e.NewValue;

            if (prefs.Session.GetSetting<bool>(ProjectControl.RememberLastWindowPosition) == remember)
            {
                return;
            }

            prefs.Session.SetSetting<bool>(ProjectControl.RememberLastWindowPosition, remember);
        }

        #region ColorThemes

        public static readonly DependencyProperty CurrentColorThemeProperty =
            DependencyProperty.Register("CurrentColorTheme", typeof(DropDownPreference.Option<ColorThemeOption>), typeof(ApplicationPreferences),
                new PropertyMetadata(null, ColorThemeChanged));

        /// <summary>
        /// Holds the theme last handed to ColorThemeManager. When the user picks System, it holds
        /// the resolved Windows theme rather than System; right after loading, it holds the stored
        /// selection as is.
        /// </summary>
        private ColorThemeOption CurrentUsedTheme;
        /// <summary>
        /// Stays true until LoadColorThemeOptions has finished, so assigning CurrentColorTheme
        /// during loading triggers ColorThemeChanged, which then returns at once.
        /// </summary>
        private bool InSetupColorThemeUI = true;

        public DropDownPreference.Option<ColorThemeOption>[] AvaialbleColorThemes { get; private set; }

        private void LoadColorThemeOptions()
        {
            AvaialbleColorThemes = new DropDownPreference.Option<ColorThemeOption>[]
            {
                new DropDownPreference.Option<ColorThemeOption>( ColorThemeOption.System, UiStrings.ApplicationPreferences__Use_system_setting.UiString() ),
                new DropDownPreference.Option<ColorThemeOption>( ColorThemeOption.Light, UiStrings.ApplicationPreferences__Light.UiString() ),
                new DropDownPreference.Option<ColorThemeOption>( ColorThemeOption.Dark, UiStrings.ApplicationPreferences__Dark.UiString() )
            };

            string theme = RegistryHelper.ColorTheme;

            ColorThemeOption option = ColorThemeOption.System;

            // Parsing ignores case, so a stored "dark" selects the Dark option. If parsing fails,
            // CurrentColorTheme stays null and the check below falls back to the first option,
            // System.
            if (Enum.TryParse<ColorThemeOption>(theme, true, out option))
            {
                CurrentColorTheme = GetDefaultColorThemeOption(option);
            }

            // Also covers a value that parses but has no matching entry in AvaialbleColorThemes,
            // because GetDefaultColorThemeOption then returns null.
            if (CurrentColorTheme == null)
            {
                CurrentColorTheme = AvaialbleColorThemes[0];
            }

            // Must run before InSetupColorThemeUI is cleared, so the first user change is compared
            // against the loaded selection.
            CurrentUsedTheme = CurrentColorTheme.Value;

            InSetupColorThemeUI = false;
        }

        /// <summary>
        /// Linear search that returns the option object whose Value matches, or null when none
        /// does. The caller relies on the null to choose the fallback.
        /// </summary>
        private DropDownPreference.Option<ColorThemeOption> GetDefaultColorThemeOption(ColorThemeOption option)
        {
            foreach (var item in AvaialbleColorThemes)
            {
                if (item.Value == option)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Static dependency-property callback that forwards to the instance method of the same
        /// name.
        /// </summary>
        private static void ColorThemeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ApplicationPreferences)d).ColorThemeChanged();
        }

        public DropDownPreference.Option<ColorThemeOption> CurrentColorTheme
        {
            get { return (DropDownPreference.Option<ColorThemeOption>)GetValue(CurrentColorThemeProperty); }
            set { SetValue(CurrentColorThemeProperty, value); }
        }

        /// <summary>
        /// Example: Dark is stored and the user picks System. CurrentUsedTheme becomes whatever
        /// GetWindowsTheme reports, the registry receives "System", and the manager receives the
        /// resolved theme. Picking the option equal to CurrentUsedTheme changes nothing.
        /// </summary>
        private void ColorThemeChanged()
        {
            if (InSetupColorThemeUI)
            {
                return;
            }

            ColorThemeOption option = CurrentColorTheme.Value;

            if (option == CurrentUsedTheme)
            {
                return;
            }

            if (option == ColorThemeOption.System)
            {
                CurrentUsedTheme = ColorThemeManager.Current.GetWindowsTheme();
            }
            else
            {
                CurrentUsedTheme = option;
            }

            // The registry stores the selection, not the resolved theme, so a System choice still
            // follows Windows after a restart.
            RegistryHelper.ColorTheme = option.ToString();
            ColorThemeManager.Current.ColorTheme = CurrentUsedTheme;
        }
        #endregion ColorThemes

        #region Line spacings

        public static readonly DependencyProperty CurrentSpacingOptionProperty =
            DependencyProperty.Register("CurrentSpacingOption", typeof(DropDownPreference.Option<LineSpacingOption>), typeof(ApplicationPreferences),
                new PropertyMetadata(null, CurrentSpacingOptionChanged));

        public DropDownPreference.Option<LineSpacingOption>[] AvailableSpacingOptions { get; private set; }

        private bool InSetupLineSpacing = true;

        private void LoadSpacingOptions()
        {
            AvailableSpacingOptions = new DropDownPreference.Option<LineSpacingOption>[]
            {
                new DropDownPreference.Option<LineSpacingOption>( LineSpacingOption.Default, UiStrings.Global__Default.UiString() ),
                new DropDownPreference.Option<LineSpacingOption>( LineSpacingOption.Compact, UiStrings.ApplicationPreferences__Compact.UiString() )
            };

            int lineSpacingOption = RegistryHelper.LineSpacingOption;

            // The stored integer is used directly as an index. The order of
            // AvailableSpacingOptions is therefore what gets persisted: 0 is Default and 1 is
            // Compact.
            CurrentSpacingOption = AvailableSpacingOptions[lineSpacingOption];

            CurrentSpacingOptionChanged();

            InSetupLineSpacing = false;
        }

        public DropDownPreference.Option<LineSpacingOption> CurrentSpacingOption
        {
            get { return (DropDownPreference.Option<LineSpacingOption>)GetValue(CurrentSpacingOptionProperty); }
            set { SetValue(CurrentSpacingOptionProperty, value); }
        }

        private static void CurrentSpacingOptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ApplicationPreferences)d).CurrentSpacingOptionChanged();
        }

        /// <summary>
        /// The enum's integer value is persisted here and used as an array index when loading. Each
        /// LineSpacingOption value must therefore equal its position in AvailableSpacingOptions.
        /// Default sets a line height of 26 with 2 units above and below; Compact sets 22 with no
        /// margin.
        /// </summary>
        private void CurrentSpacingOptionChanged()
        {
            if (InSetupLineSpacing)
            {
                return;
            }

            RegistryHelper.LineSpacingOption = (int)CurrentSpacingOption.Value;

            if (CurrentSpacingOption.Value == LineSpacingOption.Default)
            {
                ColorThemeManager.Current.LineHeight = 26;
                ColorThemeManager.Current.LineSpacing = new System.Windows.Thickness(0, 2, 0, 2);
            }
            else
            {
                ColorThemeManager.Current.LineHeight = 22;
                ColorThemeManager.Current.LineSpacing = new System.Windows.Thickness(0);
            }
        }
        #endregion Line spacings

        /// <summary>
        /// With no session, RememberProjectWindowSizeAndLocation loads as false and its callback
        /// does nothing. The base constructor is called without a UI service.
        /// </summary>
        public ApplicationPreferences()
        {
            Initialize();
            InitializeComponent();
            PostInitialize();
        }

        /// <summary>
        /// Session is assigned before Initialize, because Initialize reads the window-position
        /// setting from it and the change callbacks check it.
        /// </summary>
        public ApplicationPreferences(ApplicationUiSession session, IUiService uiService) : base(uiService)
        {
            Session = session;

            Initialize();
            InitializeComponent();
            PostInitialize();
        }

        /// <summary>
        /// Sets every bound property from stored values before InitializeComponent runs. Each
        /// loader clears its setup flag at its end, so these assignments trigger no writes or
        /// server calls.
        /// </summary>
        private void Initialize()
        {
            LoadColorThemeOptions();
            LoadSpacingOptions();
            LoadMcpSettings();
            RememberProjectWindowSizeAndLocation = Session?.GetSetting<bool>(ProjectControl.RememberLastWindowPosition) ?? false;
        }

        /// <summary>
        /// Runs after InitializeComponent and reads Categories as populated by then. When color
        /// theming is disabled, it removes every ColorThemes group from the ApplicationPreferences
        /// category. If that category is missing, nothing happens.
        /// </summary>
        private void PostInitialize()
        {
            if (!App.IsColorThemingEnabled)
            {
                var cat = Categories.OfType<PreferenceCategory>().FirstOrDefault(cat => cat.Name == "ApplicationPreferences".NlsNeutral());
                // ToArray materializes the matching groups before RemoveRange modifies the same
                // collection.
                cat?.Groups.RemoveRange(cat.Groups.Where(grp => grp.Name == "ColorThemes".NlsNeutral()).ToArray());
            }
        }

        #region MCP Server Settings

        /// <summary>
        /// True while LoadMcpSettings assigns McpEnabled and McpPort, so the async change callbacks
        /// neither enable the server nor change its port during construction.
        /// </summary>
        private bool _inSetupMcp = true;

        /// <summary>
        /// DependencyProperty for MCP Server enabled state
        /// </summary>
        public static readonly DependencyProperty McpEnabledProperty =
            DependencyProperty.Register("McpEnabled", typeof(bool), typeof(ApplicationPreferences),
                new PropertyMetadata(false, McpEnabledChanged));

        /// <summary>
        /// Gets or sets whether the MCP Server is enabled
        /// </summary>
        public bool McpEnabled
        {
            get { return (bool)GetValue(McpEnabledProperty); }
            set { SetValue(McpEnabledProperty, value); }
        }

        /// <summary>
        /// DependencyProperty for MCP Server port
        /// </summary>
        public static readonly DependencyProperty McpPortProperty =
            DependencyProperty.Register("McpPort", typeof(int), typeof(ApplicationPreferences),
                new PropertyMetadata(57000, McpPortChanged));

        /// <summary>
        /// Gets or sets the MCP Server port
        /// </summary>
        public int McpPort
        {
            get { return (int)GetValue(McpPortProperty); }
            set { SetValue(McpPortProperty, value); }
        }

        /// <summary>
        /// DependencyProperty for MCP Server status text
        /// </summary>
        public static readonly DependencyProperty McpStatusTextProperty =
            DependencyProperty.Register("McpStatusText", typeof(string), typeof(ApplicationPreferences),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// Gets or sets the MCP Server status text
        /// </summary>
        public string McpStatusText
        {
            get { return (string)GetValue(McpStatusTextProperty); }
            set { SetValue(McpStatusTextProperty, value); }
        }

        /// <summary>
        /// The flag is cleared before the status update, and McpStatusText has no callback of its
        /// own, so this single call sets the initial status.
        /// </summary>
        private void LoadMcpSettings()
        {
            McpEnabled = RegistryHelper.McpEnabled;
            McpPort = RegistryHelper.McpPort;
            _inSetupMcp = false;
            UpdateMcpStatusText();
        }

        /// <summary>
        /// The handler is async void, so an exception escaping it would surface on the dispatcher
        /// instead of reaching a caller. That is why every failure is caught and logged here. The
        /// status text is refreshed before the await, to show the pending state, and again in
        /// finally, to show the outcome whether it succeeded or failed.
        /// </summary>
        private static async void McpEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var prefs = (ApplicationPreferences)d;
            if (prefs._inSetupMcp)
            {
                return;
            }

            prefs.UpdateMcpStatusText();

            try
            {
                await McpServerController.SetEnabledAsync((bool)e.NewValue, prefs.Session, Application.Current.Dispatcher,
                    message => Log?.Info(message),
                    prefs.UiService);
            }
            catch (Exception exc)
            {
                Log?.Error(exc, "Failed to change MCP enabled state.");
            }
            finally
            {
                prefs.UpdateMcpStatusText();
            }
        }

        /// <summary>
        /// Same pattern as McpEnabledChanged: refresh the status, await the controller, log any
        /// exception, and refresh the status again in finally. The new port goes to the controller
        /// as set, with no range check here.
        /// </summary>
        private static async void McpPortChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var prefs = (ApplicationPreferences)d;
            if (prefs._inSetupMcp)
            {
                return;
            }

            prefs.UpdateMcpStatusText();

            try
            {
                await McpServerController.ChangePortAsync((int)e.NewValue, message => Log?.Info(message), prefs.UiService);
            }
                catch (Exception exc)
            {
                Log?.Error(exc, "Failed to change MCP port.");
            }
            finally
            {
                prefs.UpdateMcpStatusText();
            }
        }

        /// <summary>
        /// Builds the text from McpEnabled only; any other state comes from
        /// McpServerController.GetStatusText.
        /// </summary>
        private void UpdateMcpStatusText()
        {
            McpStatusText = McpServerController.GetStatusText(McpEnabled);
        }

        private void CopyMcpConfig(object sender, GenericCommand.ExecuteEventArgs e)
        {
            McpServerController.CopyConnectionConfigToClipboard(UiService);
        }

        /// <summary>
        /// Starts from the last folder remembered for the MCP export domain, or the legacy user
        /// documents folder when none is stored. A folder is saved back only when one was returned
        /// and it differs from the starting folder, so cancelling or keeping the same folder leaves
        /// the stored value unchanged.
        /// </summary>
        private void OpenBundleLocation(object sender, GenericCommand.ExecuteEventArgs e)
        {
            string initialDirectory = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session, LastUsedFolderUtility.DOMAIN_MCPEXPORT, true);

            if (string.IsNullOrEmpty(initialDirectory))
            {
                initialDirectory = Common.Content.FolderManager.Current.SpecialFolderATLASLegacyUserDocuments();
            }

            string selectedFolder = McpServerController.ShowBundleInExplorer(Session, UiService, initialDirectory);
            if (!string.IsNullOrEmpty(selectedFolder) && initialDirectory != selectedFolder)
            {
                LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session, LastUsedFolderUtility.DOMAIN_MCPEXPORT, selectedFolder);
            }
        }

        private void StartLMStudio(object sender, GenericCommand.ExecuteEventArgs e)
        {
            // Passes the current token from McpHttpHost and the port, as text, from the bound
            // property.
            McpServerController.StartLMStudio(McpHttpHost.Token, McpPort.ToString());
        }

        /// <summary>
        /// async void command handler. Failures are logged rather than rethrown, and the status
        /// text is refreshed afterwards in every case.
        /// </summary>
        private async void RenewSecurityToken(object sender, GenericCommand.ExecuteEventArgs e)
        {
            try
            {
                await McpServerController.RenewSecurityTokenAsync(UiService);
            }
            catch (Exception exc)
            {
                Log?.Error(exc, "Failed to renew MCP security token.");
            }
            finally
            {
                UpdateMcpStatusText();
            }
        }
        #endregion MCP Server Settings
    }
}
