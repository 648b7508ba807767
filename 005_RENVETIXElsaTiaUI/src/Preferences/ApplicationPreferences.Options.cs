using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.UI.Preferences
{
    public partial class ApplicationPreferences
    {
        /// <summary>
        /// The options of a tool's auto-open preference. A stored setting is an index into this
        /// array and is written as the option's value, so the entries stand in the order of
        /// <see cref="ToolAutoOpenOptions"/>.
        /// </summary>
        protected static DropDownPreference.Option<ToolAutoOpenOptions>[] GetDefaultAutoOpenOptions()
        {
            return new[]
            {
                new DropDownPreference.Option<ToolAutoOpenOptions>(ToolAutoOpenOptions.Never, UiStrings.ApplicationPreferences__Never.UiString()),
                new DropDownPreference.Option<ToolAutoOpenOptions>(ToolAutoOpenOptions.Always, UiStrings.ApplicationPreferences__Always.UiString()),
                new DropDownPreference.Option<ToolAutoOpenOptions>(ToolAutoOpenOptions.RememberLastState, UiStrings.ApplicationPreferences__Remember_last_state.UiString())
            };
        }

        /// <summary>
        /// The options of a tool's window-open preference. A stored setting is an index into this
        /// array and is written as the option's value, so the entries stand in the order of
        /// <see cref="WindowOpenOption"/>.
        /// </summary>
        protected static DropDownPreference.Option<WindowOpenOption>[] GetDefaultWindowOpenOptions()
        {
            return new[]
            {
                new DropDownPreference.Option<WindowOpenOption>(WindowOpenOption.RemeberLastState, UiStrings.ApplicationPreferences__Remember_last_state.UiString()),
                new DropDownPreference.Option<WindowOpenOption>(WindowOpenOption.AlwaysDocked, UiStrings.ApplicationPreferences__Docked.UiString()),
                new DropDownPreference.Option<WindowOpenOption>(WindowOpenOption.AlwaysFloating, UiStrings.ApplicationPreferences__Floating.UiString())
            };
        }
    }
}
