/*
 * Turns the Windows accessibility text scale setting into a zoom factor and publishes changes
 * through PropertyChanged, mainly via the shared Current instance. SystemZoomFactor is the raw
 * registry percentage divided by 100. CurrentZoomFactor either follows SystemZoomFactor (automatic
 * mode) or holds a fixed supported factor taken from RegistryHelper.TextScaleFactor. A WMI
 * registry watcher re-reads the system value on each change, and it moves the current factor only
 * while automatic mode is on.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Security.Principal;

using Microsoft.Win32;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI;

/// <summary>
/// Observes the accessibility configurations of the user interface for changes.
/// </summary>
public class AccessibilityZoomManager : INotifyPropertyChanged
{
    /// <summary>
    /// Snaps the stored value down to the largest supported factor not above it, so 130 becomes
    /// 125. Returns 0 (automatic) when no value is stored or the value is below every entry.
    /// </summary>
    public static int GetElsatiaTextScaleFactorOrDefaultFromRegistry()
    {
        var isAtlastiInAutomaticScaleFactor = RegistryHelper.TextScaleFactor;
        if (!isAtlastiInAutomaticScaleFactor.HasValue)
        {
            return default;
        }

        var registeredTextScaleFactorValue = isAtlastiInAutomaticScaleFactor.Value;

        // Reversing gives descending order, so FindIndex's first hit is the largest match.
        var supportedTextScaleFactorsInSortedOrder = SupportedTextScaleFactors.Reverse().ToArray();
        // -1 not found
        var supportedScaleFactorIndex = Array.FindIndex(supportedTextScaleFactorsInSortedOrder, sf => sf <= registeredTextScaleFactorValue);
        if (supportedScaleFactorIndex < 0)
        {
            return default;
        }

        return supportedTextScaleFactorsInSortedOrder[supportedScaleFactorIndex];
    }

    public bool IsInAutomaticMode { get; private set; } = true;
    
    /// <summary>
    /// A missing value gives 1 (100%). Values are not snapped here, so 130 yields 1.3.
    /// </summary>
    private void InitializeSystemZoomFactorFromRegistry()
    {
        var textScaleFactorFromRegistry = GetTextScaleFactorFromRegistry();
        if (!textScaleFactorFromRegistry.HasValue)
        {
            SystemZoomFactor = 1;
            return;
        }

        SystemZoomFactor = ZoomFactorForValidatedTextScaleFactor(textScaleFactorFromRegistry.Value);
    }

    public static int[] SupportedTextScaleFactors { get; } = [0, 100, 110, 125, 150, 175, 200, 250];

    private void InitializeCurrentZoomFactor()
    {
        var normalizedAtlastiTextScaleFactor = GetElsatiaTextScaleFactorOrDefaultFromRegistry();
        InitializeCurrentZoomFactorWithNormalizedTextScaleFactor(normalizedAtlastiTextScaleFactor);
    }

    public void InitializeCurrentZoomFactorWithNormalizedTextScaleFactor(int normalizedAtlastiTextScaleFactor)
    {
        // 0 means automatic, and the current factor copies SystemZoomFactor. Otherwise 150, for
        // example, gives 1.5.
        IsInAutomaticMode = normalizedAtlastiTextScaleFactor == 0;
        var newZoomFactor = IsInAutomaticMode ? SystemZoomFactor : ZoomFactorForValidatedTextScaleFactor(normalizedAtlastiTextScaleFactor);
        CurrentZoomFactor = newZoomFactor;
    }

    /// <summary>
    /// Built at type initialization, so the first use of the class reads the registry and starts
    /// the watcher.
    /// </summary>
    public static readonly AccessibilityZoomManager Current = new();

    public double SystemZoomFactor
    {
        get => _SystemZoomFactor;
        private set
        {
            // Equal values return early, so listeners are not notified of non-changes.
            if (_SystemZoomFactor == value)
            {
                return;
            }

            _SystemZoomFactor = value;
            OnPropertyChanged(nameof(SystemZoomFactor));
        }
    }

    private double _SystemZoomFactor = 1;

    public double CurrentZoomFactor
    {
        get => _CurrentZoomFactor;
        private set
        {
            if (_CurrentZoomFactor == value)
            {
                return;
            }

            _CurrentZoomFactor = value;
            OnPropertyChanged(nameof(CurrentZoomFactor));
        }
    }

    private double _CurrentZoomFactor = 1;

    /// <summary>
    /// Called on each WMI change event. A fixed user-chosen factor is left untouched unless
    /// automatic mode is active.
    /// </summary>
    private void TextScaleFactorOnRegistry()
    {
        InitializeSystemZoomFactorFromRegistry();
        if (IsInAutomaticMode)
        {
            InitializeCurrentZoomFactor();
        }
    }

    public static double ZoomFactorForValidatedTextScaleFactor(int textScaleFactor)
    {
        // Performs no range check. Callers pass percentages such as 125, which gives 1.25.
        return textScaleFactor / 100.0;
    }

    /// <summary>
    /// SystemZoomFactor must be set first, because automatic mode copies it into CurrentZoomFactor.
    /// </summary>
    public AccessibilityZoomManager()
    {
        InitializeSystemZoomFactorFromRegistry();
        InitializeCurrentZoomFactor();
        WatchTextScaleFactor();
    }

    private const string WindowsRegistryKeyPath = @"SOFTWARE\Microsoft\Accessibility";
    private const string WindowsRegistryValueName = "TextScaleFactor";

    public const int PercentAutoValue = 0;

    public static int? GetTextScaleFactorFromRegistry()
    {
        using var hkcu = Registry.CurrentUser.OpenSubKey(WindowsRegistryKeyPath);
        var value = hkcu?.GetValue(WindowsRegistryValueName);
        // A value of any type other than int is treated as absent.
        if (value == null || value is not int scaleFactor)
        {
            return default;
        }

        return scaleFactor;
    }

    private void WatchTextScaleFactor()
    {
        var currentUser = WindowsIdentity.GetCurrent();

        // RegistryValueChangeEvent cannot watch HKEY_CURRENT_USER, so the query targets HKEY_USERS
        // under the user's SID. Backslashes are doubled for the WQL string literal.
        var query = string.Format(CultureInfo.InvariantCulture, @"SELECT * FROM RegistryValueChangeEvent WHERE Hive = 'HKEY_USERS' AND KeyPath = '{0}\\{1}' AND ValueName = '{2}'".NlsNeutral(), currentUser.User?.Value, WindowsRegistryKeyPath.Replace(@"\".NlsNeutral(), @"\\".NlsNeutral()), WindowsRegistryValueName);

        // If the watcher fails to start, the manager keeps working with the values read at
        // construction but no longer tracks changes.
        try
        {
            var watch = new ManagementEventWatcher(query);
            watch.EventArrived += (_, _) => TextScaleFactorOnRegistry();
            watch.Start();
        }
        catch (Exception)
        {
            //Do not throw, perhaps no rights to observe the registry.
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
