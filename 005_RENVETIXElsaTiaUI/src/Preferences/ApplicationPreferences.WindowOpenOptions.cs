using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Preferences
{
    public partial class ApplicationPreferences
    {
        /// <summary>
        /// The choices of the "open in" drop-downs. A stored setting is the option's
        /// <see cref="WindowOpenOption"/> number and is read back as an index into this array, so
        /// the options stand in the order of their numbers.
        /// </summary>
        protected static DropDownPreference.Option<WindowOpenOption>[] GetDefaultWindowOpenOptions()
        {
            return new[]
            {
                new DropDownPreference.Option<WindowOpenOption>(WindowOpenOption.RemeberLastState, global::RENVETIX.ElsaTia.I18N.UiStrings.ApplicationPreferences__Remember_last_state.UiString()),
                new DropDownPreference.Option<WindowOpenOption>(WindowOpenOption.AlwaysDocked, global::RENVETIX.ElsaTia.I18N.UiStrings.ApplicationPreferences__Docked.UiString()),
                new DropDownPreference.Option<WindowOpenOption>(WindowOpenOption.AlwaysFloating, global::RENVETIX.ElsaTia.I18N.UiStrings.ApplicationPreferences__Floating.UiString()),
            };
        }
    }
}
