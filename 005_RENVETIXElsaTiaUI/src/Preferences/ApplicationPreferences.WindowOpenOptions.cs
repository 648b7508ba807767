using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.UI.Preferences
{
    public partial class ApplicationPreferences
    {
        /// <summary>
        /// The choices for how a tool window opens. A stored setting is the index into this array, so
        /// the order follows <see cref="WindowOpenOption"/> and stays as it is; the second one,
        /// docked, is the default.
        /// </summary>
        protected static DropDownPreference.Option<WindowOpenOption>[] GetDefaultWindowOpenOptions()
        {
            return new[]
            {
                new DropDownPreference.Option<WindowOpenOption>(WindowOpenOption.RemeberLastState, UiStrings.ApplicationPreferences__Remember_last_state.UiString()),
                new DropDownPreference.Option<WindowOpenOption>(WindowOpenOption.AlwaysDocked, UiStrings.ApplicationPreferences__Docked.UiString()),
                new DropDownPreference.Option<WindowOpenOption>(WindowOpenOption.AlwaysFloating, UiStrings.ApplicationPreferences__Floating.UiString()),
            };
        }
    }
}
