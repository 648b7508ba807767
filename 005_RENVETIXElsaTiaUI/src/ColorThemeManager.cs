/*
 * Decides which color theme the application uses and keeps it in step with Windows. At
 * construction it reads the saved theme preference and the current high-contrast state from the
 * registry. It then assigns ThemeManager.ThemeName and a matching DevExpress theme name, and
 * starts two watchers: a WMI registry watch on the light/dark value and a SystemParameters
 * high-contrast notification. Both watchers feed back into the ColorTheme setter, which reapplies
 * both theme names and raises ThemeChanged and PropertyChanged. Icons, the dark flag and the line
 * spacing values are derived from the same ColorTheme and HighContrastMode state.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Management;
using System.Security.Principal;
using System.Windows;
using Microsoft.Win32;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Resources;
using SystemParameters = System.Windows.SystemParameters;
using Size = RENVETIX.ElsaTia.UI.Resources.Size;

namespace RENVETIX.ElsaTia.UI
{
	public class ColorThemeManager : INotifyPropertyChanged
    {
        /// <summary>
        /// Stored preference, which may hold OS; the ColorTheme getter resolves OS to Regular or
        /// Dark on each read.
        /// </summary>
        private ColorThemeOption _ColorTheme;
        private HighContrastOption _HighContrast;
        /// <summary>
        /// Once the HighContrastMode setter sets this to true, it stays true in this class. From
        /// then on every ColorTheme assignment reapplies the themes, even for an unchanged value.
        /// </summary>
        private bool HighContrastOptionChanged = false;

        private const string RegistryThemeKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Themes";
        private const string RegistryKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Themes\Personalize";
        /// <summary>
        /// A value under Personalize where nonzero means apps use the light theme.
        /// </summary>
        private const string RegistryValueName = "AppsUseLightTheme";
        private const string CurrentThemeName = "CurrentTheme";
        private const string HighContrastValueName = "LastHighContrastTheme";

        /// <summary>
        /// Backing field for DevExpressThemeName; null when no DevExpress theme applies to the
        /// current option.
        /// </summary>
        private string _DevExpressThemeName;
        private const string DevExpressNormalThemeName = "Office2019White";
        private const string DevExpressBlackThemeName = "Office2019Black";
        private const string DevExpressHighContrast = "Office2019HighContrast";
        
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Shared instance whose constructor reads the registry and starts the watchers; the icon
        /// helper consults this instance rather than the one it is called on.
        /// </summary>
        public static readonly ColorThemeManager Current = new();

        public delegate void ThemeChangedDelegate(ColorThemeOption option);

        public event ThemeChangedDelegate ThemeChanged;

        /// <summary>
        /// Reading never yields OS: a stored OS preference is replaced on each read by
        /// GetWindowsTheme's Regular or Dark.
        /// </summary>
        public ColorThemeOption ColorTheme
        {
            get { if (_ColorTheme == ColorThemeOption.OS)
                {
                    return GetWindowsTheme();
                }
                return _ColorTheme; }
            set
            {
                // The comparison uses the stored value, not the resolved one. So assigning Dark
                // while OS is stored and Windows is dark still reapplies everything.
                if (_ColorTheme == value && !HighContrastOptionChanged)
                {
                    return;
                }

                // The field is written before the apply steps because SetResourceManagerTheme and
                // SetDevExpressTheme read ColorTheme instead of taking the new value as an
                // argument.
                _ColorTheme = value;
                SetResourceManagerTheme();
                SetDevExpressTheme();
                // Subscribers receive the stored option, which can be OS, not the resolved one.
                ThemeChanged?.Invoke(_ColorTheme);
                OnPropertyChanged(nameof(ColorTheme));
            }
        }

        /// <summary>
        /// Changing this raises no event by itself. The theme name, DevExpress theme, icons and
        /// IsDarkTheme read it when the theme is HighContrast.
        /// </summary>
        public HighContrastOption HighContrastMode
        {
            get => _HighContrast;
            set 
            {
                if (_HighContrast == value)
                {
                    return;
                }
                _HighContrast = value;
                HighContrastOptionChanged = true;
            }
        }

        public ColorThemeManager()
        {
            // Writes the field directly, so no ThemeChanged or PropertyChanged fires during
            // construction; the two Set calls then apply that value explicitly.
            InitializeColorThemeFromRegistry();
            SetResourceManagerTheme();
            SetDevExpressTheme();
            WatchTheme();
            WhatchHighContrast();
            ReadLineSpacingOPtions();
        }

        private void InitializeColorThemeFromRegistry()
        {
            var option = GetColorThemeFromRegistry();
            _ColorTheme = option;
        }

        /// <summary>
        /// Besides returning the option, this updates HighContrastMode as a side effect. An active
        /// high-contrast theme wins over the saved preference. Otherwise the saved text is parsed
        /// case-insensitively, so "dark" gives Dark, and an unparsable value falls back to OS.
        /// </summary>
        private ColorThemeOption GetColorThemeFromRegistry()
        {
            string theme = RegistryHelper.ColorTheme;
            var highContrast = this.GetHighContrastMode();
            if (highContrast == HighContrastOption.None)
            {
                HighContrastMode = HighContrastOption.None;
                return Enum.TryParse(theme, true, out ColorThemeOption option) 
                    ? option : ColorThemeOption.OS;
            }
            
            HighContrastMode = highContrast;
            return ColorThemeOption.HighContrast;
        }

        /// <summary>
        /// Reads AppsUseLightTheme: 1 gives Regular, 0 gives Dark, and a missing key or value also
        /// gives Regular. The value is cast to int, so it must be stored as a DWORD.
        /// </summary>
        public ColorThemeOption GetWindowsTheme()
        {
            using var registryKey = Registry.CurrentUser.OpenSubKey(RegistryKeyPath);
            var lightThemeValue = registryKey?.GetValue(RegistryValueName);
            if (lightThemeValue == null)
            {
                return ColorThemeOption.Regular;
            }
            return (int)lightThemeValue > 0
                ? ColorThemeOption.Regular : ColorThemeOption.Dark;
        }

        /// <summary>
        /// The WMI RegistryValueChangeEvent class cannot watch HKEY_CURRENT_USER, so the query
        /// targets HKEY_USERS under the current user's SID. Each backslash in the key path is
        /// doubled for the WQL string literal, giving a path like SID\\Software\\Microsoft\\...
        /// </summary>
        public void WatchTheme()
        {
            var user = WindowsIdentity.GetCurrent();
            var queryString = string.Format(CultureInfo.InvariantCulture, 
                @"SELECT * FROM RegistryValueChangeEvent WHERE Hive = 'HKEY_USERS' AND KeyPath = '{0}\\{1}' AND ValueName = '{2}'".NlsNeutral(), 
                user.User.Value, 
                RegistryKeyPath.Replace(@"\".NlsNeutral(), @"\\".NlsNeutral()), 
                RegistryValueName);

            // If the watcher cannot be created or started, the exception is caught and the theme
            // gets no automatic light/dark updates.
            try
            {
                // EventArrived is raised on a WMI background thread, not the UI thread. The
                // handler re-reads the registry rather than using the event data.
                var watcher = new ManagementEventWatcher(queryString);
                watcher.EventArrived += (sender, args) =>
                {
                    var newWindowsTheme = GetWindowsTheme();
                    UpdateColorTheme(newWindowsTheme);
                };
            
                watcher.Start();
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Only a saved OS preference follows Windows; a saved Regular or Dark keeps its value. The
        /// check re-reads the registry, which also refreshes HighContrastMode.
        /// </summary>
        private void UpdateColorTheme(ColorThemeOption newWindowsTheme)
        {
            if (this.GetColorThemeFromRegistry() == ColorThemeOption.OS)
            {
                ColorTheme = GetWindowsTheme();
            }
        }

        private void WhatchHighContrast()
        {
            // StaticPropertyChanged is a static event, so this subscription keeps the instance
            // reachable for the life of the process.
            SystemParameters.StaticPropertyChanged += SystemParameters_StaticPropertyChanged;
        }

        private void SystemParameters_StaticPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "HighContrast".NlsNeutral())
            {
                // HighContrastMode is updated first because the ColorTheme setter and its apply
                // steps read it. Its setter also sets the flag that forces the next ColorTheme
                // assignment to reapply, as when switching from HC1 to HC2 while the option stays
                // HighContrast.
                HighContrastMode = GetHighContrastMode();
                if (this.HighContrastMode == HighContrastOption.None)
                {
                    // Leaving high contrast returns to the saved preference, which may be OS.
                    this.ColorTheme = GetColorThemeFromRegistry();
                    return;
                }
                this.ColorTheme = ColorThemeOption.HighContrast;
            }
        }
        
        /// <summary>
        /// Matches the CurrentTheme path by case-insensitive substring, and the first match wins. A
        /// path ending in hcblack.theme gives HCBlack. A Custom.theme path or any unmatched path
        /// gives None, and a missing key or value gives HC1.
        /// </summary>
        public HighContrastOption GetHighContrastMode()
        {
            using var registryKey = Registry.CurrentUser.OpenSubKey(RegistryThemeKeyPath);
            var hcTheme = registryKey?.GetValue(CurrentThemeName);
            if (hcTheme == null)
            {
                return HighContrastOption.HC1;
            }
            // The cast requires the registry value to be a string.
            var hc = (string)hcTheme;
            var highContrast = HighContrastOption.None;
            if (hc.IndexOf("Custom.theme".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                highContrast = HighContrastOption.None;
            }
            else if (hc.IndexOf("hc1.theme".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                highContrast = HighContrastOption.HC1;
            }
            else if (hc.IndexOf("hc2.theme".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                highContrast = HighContrastOption.HC2;
            }
            else if (hc.IndexOf("hcblack.theme".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                highContrast = HighContrastOption.HCBlack;
            }
            else if (hc.IndexOf("hcwhite.theme".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                highContrast = HighContrastOption.HCWhite;
            }
            return highContrast;
        }

        #region Quick Access Icons
        public System.Windows.Media.Imaging.BitmapSource QuickAccessManagerIcon
        {
            get
            {
                return GetQuickAccessSourceSource("UI/Commands/QuickAccessManager".NlsNeutral(), "UI/Commands/QuickAccessManagerHCDark".NlsNeutral());
            }
        }
        public System.Windows.Media.Imaging.BitmapSource QuickAccessSaveIcon
        {
            get
            {
                return GetQuickAccessSourceSource("UI/Commands/QuickAccessSave".NlsNeutral(), "UI/Commands/QuickAccessSaveHCDark".NlsNeutral());
            }
        }
        public System.Windows.Media.Imaging.BitmapSource QuickAccessUndoIcon
        {
            get
            {
                return GetQuickAccessSourceSource("UI/Commands/QuickAccessUndo".NlsNeutral(), "UI/Commands/QuickAccessUndoHCDark".NlsNeutral());
            }
        }
        public System.Windows.Media.Imaging.BitmapSource QuickAccessRedoIcon
        {
            get
            {
                return GetQuickAccessSourceSource("UI/Commands/QuickAccessRedo".NlsNeutral(), "UI/Commands/QuickAccessRedoHCDark".NlsNeutral());
            }
        }
        public System.Windows.Media.Imaging.BitmapSource QuickAccessCutIcon
        {
            get
            {
                return GetQuickAccessSourceSource("UI/Commands/QuickAccessCut".NlsNeutral(), "UI/Commands/QuickAccessCutHCDark".NlsNeutral());
            }
        }
        public System.Windows.Media.Imaging.BitmapSource QuickAccessCopyIcon
        {
            get
            {
                return GetQuickAccessSourceSource("UI/Commands/QuickAccessCopy".NlsNeutral(), "UI/Commands/QuickAccessCopyHCDark".NlsNeutral());
            }
        }
        public System.Windows.Media.Imaging.BitmapSource QuickAccessPasteIcon
        {
            get
            {
                return GetQuickAccessSourceSource("UI/Commands/QuickAccessPaste".NlsNeutral(), "UI/Commands/QuickAccessPasteHCDark".NlsNeutral());
            }
        }
        /// <summary>
        /// Both checks read the shared Current instance rather than this. In high contrast, only
        /// HCWhite keeps the normal image and the other modes use the HC-dark image. Every icon is
        /// 16x16 and carries the name from GetThemeName.
        /// </summary>
        public System.Windows.Media.Imaging.BitmapSource GetQuickAccessSourceSource(string imageName, string ImageHCName)
        {
            if (Current.ColorTheme == ColorThemeOption.HighContrast)
            {
                if (Current.HighContrastMode == HighContrastOption.HCWhite)
                {
                    return IconLoader.GetImageSource(Size.S16x16, imageName, this.GetThemeName());
                }
                else
                {
                    return IconLoader.GetImageSource(Size.S16x16, ImageHCName, this.GetThemeName());
                }
            }
            return IconLoader.GetImageSource(Size.S16x16, imageName, this.GetThemeName());
        }

        /// <summary>
        /// Regular and Dark both give "Normal". For HighContrast the name depends on the mode and
        /// on Windows 11, detected as build 22000 or later. For example, HC2 on build 22621 gives
        /// "Normal" and on build 19045 gives "Dark"; HC1 and HCBlack give "Dark" only on Windows
        /// 11.
        /// </summary>
        private string GetThemeName()
        {
            bool isWindows11 = System.Environment.OSVersion.Version.Build >= 22000;

            if (this.ColorTheme == ColorThemeOption.Regular)
            {
                return "Normal";
            }
            else if (this.ColorTheme == ColorThemeOption.Dark)
            {
                return "Normal";
            }
            else
            {
                string name = "Normal";
                if (this.ColorTheme == ColorThemeOption.HighContrast)
                {
                    switch (HighContrastMode)
                    {
                        case HighContrastOption.HC1:
                            name = isWindows11 ? "Dark" : "Normal";
                            break;
                        case HighContrastOption.HC2:
                            name = isWindows11 ? "Normal" : "Dark";
                            break;
                        case HighContrastOption.HCBlack:
                            name = isWindows11 ? "Dark" : "Normal";
                            break;
                        case HighContrastOption.HCWhite:
                        default:
                            name = isWindows11 ? "Normal" : "Normal";
                            break;
                    }
                }

                return name;
            }
        }
        #endregion

        /// <summary>
        /// True for Dark and for every high-contrast mode except HCWhite; false for Regular and any
        /// other option.
        /// </summary>
        public bool IsDarkTheme
        {
            get
            {
                if (this.ColorTheme == ColorThemeOption.Dark)
                {
                    return true;
                }
                else if (this.ColorTheme == ColorThemeOption.Regular)
                {
                    return false;
                }
                else if (this.ColorTheme == ColorThemeOption.HighContrast)
                {
                    var topBarColor = true;
                    if (this.HighContrastMode == HighContrastOption.HCWhite)
                        topBarColor = false;
                    return topBarColor;
                }
                else
                {
                    return false;
                }
            }
        }

        #region Theme manager
        /// <summary>
        /// Maps the resolved option to ThemeManager.ThemeName. Dark and non-white high contrast
        /// give "Dark"; everything else gives "Normal".
        /// </summary>
        private void SetResourceManagerTheme()
        {
            var option = ColorTheme;
            if (option == ColorThemeOption.OS)
            {
                option = GetWindowsTheme();
            }
            var themeName = "Normal";
            switch (option)
            {
                case ColorThemeOption.Dark:
                    themeName = "Dark";
                    break;
                case ColorThemeOption.HighContrast:
                    if (this.HighContrastMode == HighContrastOption.HCWhite)
                    {
                        themeName = "Normal";
                    }
                    else
                    {
                        themeName = "Dark";
                    }
                    break;
                case ColorThemeOption.Regular:
                default:
                    themeName = "Normal";
                    break;
            }
            ThemeManager.ThemeName = themeName;
        }
        #endregion

        #region DevExpress theme

        /// <summary>
        /// Raises PropertyChanged only when the name actually changes, so reapplying the same theme
        /// notifies nobody.
        /// </summary>
        public string DevExpressThemeName
        {
            get
            {
                return _DevExpressThemeName;
            }
            set
            {

                bool wasChanged = _DevExpressThemeName != value;
                _DevExpressThemeName = value;
                if (wasChanged)
                    OnPropertyChanged(nameof(DevExpressThemeName));
            }
        }

        private void SetDevExpressTheme()
        {
            SetDevExpressTheme(this.ColorTheme);
        }

        /// <summary>
        /// Regular maps to Office2019White and Dark to Office2019Black. High contrast uses
        /// Office2019HighContrast except for HCWhite, and unlisted options give null. The OS branch
        /// resolves through GetWindowsTheme, which returns only Regular or Dark.
        /// </summary>
        private void SetDevExpressTheme(ColorThemeOption option)
        {
            switch (option)
            {
                case ColorThemeOption.Regular:
                    DevExpressThemeName = DevExpressNormalThemeName;
                    break;
                case ColorThemeOption.Dark:
                    DevExpressThemeName = DevExpressBlackThemeName;
                    break;
                case ColorThemeOption.OS:
                    var windowsTheme = this.GetWindowsTheme();
                    switch(windowsTheme)
                    {
                        case ColorThemeOption.Regular:
                            DevExpressThemeName = DevExpressNormalThemeName;
                            break;
                        case ColorThemeOption.Dark:
                            DevExpressThemeName = DevExpressBlackThemeName;
                            break;
                        case ColorThemeOption.HighContrast:
                            SetDevExpressHighcontrastTheme(this.HighContrastMode);
                            break;
                        default:
                            DevExpressThemeName = DevExpressNormalThemeName;
                            break;
                    }
                    break;
                case ColorThemeOption.HighContrast:
                    SetDevExpressHighcontrastTheme(this.HighContrastMode);
                    break;
                default:
                    this.DevExpressThemeName = null;
                    break;
            }
        }

        /// <summary>
        /// HCWhite and None clear the name to null, so no DevExpress theme name is set for white
        /// high contrast.
        /// </summary>
        private void SetDevExpressHighcontrastTheme(HighContrastOption option)
        {
            switch (option)
            {
                case HighContrastOption.HC1:
                case HighContrastOption.HC2:
                case HighContrastOption.HCBlack:
                    DevExpressThemeName = DevExpressHighContrast;
                    break;
                case  HighContrastOption.HCWhite:
                case  HighContrastOption.None:
                    DevExpressThemeName = null;
                    break;
            }
        }
        #endregion
        #region Line spacing options

        /// <summary>
        /// These defaults are overwritten by ReadLineSpacingOPtions during construction.
        /// </summary>
        private double _LineHeight = 26;
        private Thickness _LineSpacing = new Thickness(0, 0, 0, 0);

        /// <summary>
        /// Option 0 gives 26-unit rows with 2 units of top and bottom spacing. Any other value
        /// gives 22-unit rows with no spacing. Afterwards ThemeChanged is raised with the stored
        /// option.
        /// </summary>
        private void ReadLineSpacingOPtions()
        {
            if (RegistryHelper.LineSpacingOption == 0)
            {
                this.LineHeight = 26;
                this.LineSpacing = new Thickness(0, 2, 0, 2);
            }
            else
            {
                this.LineHeight = 22;
                this.LineSpacing = new Thickness(0);
            }

            ThemeChanged?.Invoke(_ColorTheme);
        }
        /// <summary>
        /// Raises PropertyChanged only on a real change.
        /// </summary>
        public double LineHeight
        {
            get
            {
                return _LineHeight;
            }
            set
            {
                if (_LineHeight != value)
                {
                    bool wasChanged = _LineHeight != value;
                    _LineHeight = value;
                    if (wasChanged)
                        OnPropertyChanged(nameof(LineHeight));
                }
            }
        }
        /// <summary>
        /// Raises PropertyChanged only on a real change; Thickness values compare by their four
        /// sides.
        /// </summary>
        public Thickness LineSpacing
        {
            get
            {
                return _LineSpacing;
            }
            set
            {
                if (_LineSpacing != value)
                {
                    bool wasChanged = _LineSpacing != value;
                    _LineSpacing = value;
                    if (wasChanged)
                        OnPropertyChanged(nameof(LineSpacing));
                }
            }
        }
        #endregion
    }
}
