namespace RENVETIX.ElsaTia.UI.Preferences;

/// <summary>
/// A preference that is on or off, shown as a check box.
/// </summary>
public class CheckBoxPreference : StandardPreferenceWithValue<bool>
{
}
