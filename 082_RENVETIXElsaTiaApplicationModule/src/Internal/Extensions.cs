using RENVETIX.ElsaTia.Model.Settings;
using System.Windows;
using static RENVETIX.ElsaTia.UI.Preferences.DropDownPreference;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Internal
{
    static class Extensions
    {
        /// <summary>
        /// Writes the picked auto-open option into the session's settings. Returns without writing
        /// when there is no session or the new value is not an Option&lt;ToolAutoOpenOptions&gt;.
        /// </summary>
        public static void AutoOpenOptionPropertyChanged(this ApplicationSetting<int> setting, DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ApplicationPreferences pref = d as ApplicationPreferences;
            if (pref.Session == null)
                return;

            var val = (e.NewValue as Option<ToolAutoOpenOptions>)?.Value;
            if (val == null)
                return;

            int opt = pref.Session.GetSetting(setting);
            int optN = (int)val;
            // Writes only on a real change, so re-selecting the current option leaves the stored
            // setting untouched.
            if (opt != optN)
            {
                pref.Session.SetSetting(setting, optN);
            }
        }

        /// <summary>
        /// Same flow as AutoOpenOptionPropertyChanged, but for Option&lt;WindowOpenOption&gt;
        /// values.
        /// </summary>
        public static void WindowOpenOptionPropertyChanged(this ApplicationSetting<int> setting, DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ApplicationPreferences pref = d as ApplicationPreferences;
            if (pref.Session == null)
                return;

            var val = (e.NewValue as Option<WindowOpenOption>)?.Value;
            if (val == null)
                return;

            int opt = pref.Session.GetSetting(setting);
            int optN = (int)val;
            if (opt != optN)
            {
                pref.Session.SetSetting(setting, optN);
            }
        }
    }
}
