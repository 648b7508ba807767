/*
 * Extension methods that act as WPF property-changed handlers for preference drop-downs. They copy
 * the option the user picked into an integer application setting of the preferences' session. The
 * two methods differ only in the option enum they read: ToolAutoOpenOptions or WindowOpenOption.
 */
using RENVETIX.ElsaTia.Model.Settings;
using System.Windows;
using static RENVETIX.ElsaTia.UI.Preferences.DropDownPreference;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Internal
{
    static class Extensions
    {
        public static void AutoOpenOptionPropertyChanged(this ApplicationSetting<int> setting, DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ApplicationPreferences pref = d as ApplicationPreferences;
            // Without a session there is nowhere to store the value, so the change is ignored.
            if (pref.Session == null)
                return;

            // If NewValue is not an Option of this enum type, or is null, pickedOption stays null
            // and nothing is stored.
            var pickedOption = (e.NewValue as Option<ToolAutoOpenOptions>)?.Value;
            if (pickedOption == null)
                return;

            int currentOption = pref.Session.GetSetting(setting);
            int newOption = (int)pickedOption;
            // The setting is written only when the stored integer differs, so picking the current
            // option again causes no write.
            if (currentOption != newOption)
            {
                pref.Session.SetSetting(setting, newOption);
            }
        }

        public static void WindowOpenOptionPropertyChanged(this ApplicationSetting<int> setting, DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ApplicationPreferences pref = d as ApplicationPreferences;
            if (pref.Session == null)
                return;

            // Same flow as the method above, but reading a WindowOpenOption.
            var pickedOption = (e.NewValue as Option<WindowOpenOption>)?.Value;
            if (pickedOption == null)
                return;

            int currentOption = pref.Session.GetSetting(setting);
            int newOption = (int)pickedOption;
            if (currentOption != newOption)
            {
                pref.Session.SetSetting(setting, newOption);
            }
        }
    }
}
