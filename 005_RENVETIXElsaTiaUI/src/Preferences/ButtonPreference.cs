namespace RENVETIX.ElsaTia.UI.Preferences;

/// <summary>
/// A single preference presented as a button, with the heading and help text of a
/// <see cref="StandardPreference"/>.
/// </summary>
public class ButtonPreference : StandardPreference
{
}
