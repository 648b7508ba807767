namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    using System.Windows;

    using RENVETIX.ElsaTia.UI;

    /// <summary>
    /// Extention methods for Setting control on ApplicationPreferences.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Method that is executed when tool Auto Open Options property changes
        /// </summary>
        /// <param name="setting">Setting key from Setting Manager class.</param>
        /// <param name="d">Instance of Application preference class whose property is being changed</param>
        /// <param name="e">Dependency property being changed</param>
        public static void AutoOpenOptionPropertyChanged(
            this Model.Settings.ApplicationSetting<int> setting,
            DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            // The cast assumes these callbacks are only registered on ApplicationPreferences
            // properties; any other owner throws here.
            var sender = (ApplicationPreferences)d;
            // Without a session there is nowhere to persist the setting, so the change stays only
            // in the dependency property.
            if (sender.Session == null)
                return;

            // A cleared selection gives a null option, and no value is written for it.
            var newValue = ((RENVETIX.ElsaTia.UI.Preferences.DropDownPreference.Option<ToolAutoOpenOptions>)e.NewValue)?.Value;
            if (!newValue.HasValue)
                return;

            // Comparing with the stored value first avoids a redundant write when the dropdown is
            // set to the value already saved.
            var windowOpenOptionValue = sender.Session.GetSetting(setting);
            // Only save the new value if it's different from the old value
            if (windowOpenOptionValue != (int)newValue.Value)
                sender.Session.SetSetting(setting, (int)newValue.Value);
        }

        /// <summary>
        /// Method that is executed when window open options property changes
        /// </summary>
        /// <param name="setting">Setting key from Setting Manager class.</param>
        /// <param name="d">Instance of Application preference class whose property is being changed</param>
        /// <param name="e">Dependency property being changed</param>
        public static void WindowOpenOptionPropertyChanged(
            this Model.Settings.ApplicationSetting<int> setting,
            DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var sender = (ApplicationPreferences)d;
            if (sender.Session == null)
                return;

            // Same flow as the auto-open handler, but the option carries a WindowOpenOption,
            // stored as its integer value.
            var newValue = ((RENVETIX.ElsaTia.UI.Preferences.DropDownPreference.Option<WindowOpenOption>)e.NewValue)?.Value;
            if (!newValue.HasValue)
                return;

            var windowOpenOptionValue = sender.Session.GetSetting(setting);
            // Only save the new value if it's different from the old value
            if (windowOpenOptionValue != (int)newValue.Value)
                sender.Session.SetSetting(setting, (int)newValue.Value);
        }
    }
}
