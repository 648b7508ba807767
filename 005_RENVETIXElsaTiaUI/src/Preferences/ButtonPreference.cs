using System.Windows;
using System.Windows.Input;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Preferences;

/// <summary>
/// A single preference presented as a button, with the heading and help text of a
/// <see cref="StandardPreference"/>.
/// </summary>
public class ButtonPreference : StandardPreference
{
    /// <summary>
    /// The identifier for the <see cref="ButtonHeading"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty ButtonHeadingProperty =
        DependencyProperty.Register(nameof(ButtonHeading), typeof(UiString), typeof(ButtonPreference),
            new PropertyMetadata(UiString.Null));

    /// <summary>
    /// Text shown on the button.
    /// </summary>
    public UiString ButtonHeading
    {
        get => (UiString)GetValue(ButtonHeadingProperty);
        set => SetValue(ButtonHeadingProperty, value);
    }

    /// <summary>
    /// The identifier for the <see cref="Command"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty CommandProperty =
        DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(ButtonPreference),
            new PropertyMetadata(null));

    /// <summary>
    /// Command run when the button is pressed.
    /// </summary>
    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }
}
