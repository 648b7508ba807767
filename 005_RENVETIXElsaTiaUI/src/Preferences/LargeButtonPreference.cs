using System.Windows;
using System.Windows.Media;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Preferences;

/// <summary>
/// A single preference presented as a button, with large format / options.
/// </summary>
public class LargeButtonPreference : ButtonPreference
{
    /// <summary>
    /// The identifier for the <see cref="ButtonIcon"/> dependency property.
    /// </summary>
    /// <remarks>
    /// <alert class="note">
    /// <para>
    /// All dependency properties should have a property identifier defined.
    /// </para>
    /// <para>
    /// The definition and arrangement of this identifier is required; however,
    /// you are not required to call the identifier field a particular name, this
    /// is just a convention.
    /// </para>
    /// </alert>
    /// </remarks>
    public static readonly DependencyProperty ButtonIconProperty =
        DependencyProperty.Register(nameof(ButtonIcon), typeof(ImageSource), typeof(LargeButtonPreference), new());

    /// <summary>
    /// Icon that's displayed in the default button.
    /// </summary>
    public ImageSource ButtonIcon
    {
        // No default is registered, so ButtonIcon is null until set; a change also raises
        // PropertyChanged through PreferenceBase under the registered name ButtonIcon.
        get => (ImageSource)GetValue(ButtonIconProperty);
        set => SetValue(ButtonIconProperty, value);
    }

    /// <summary>
    /// The identifier for the <see cref="SubHeading"/> dependency property.
    /// </summary>
    /// <remarks>
    /// <alert class="note">
    /// <para>
    /// All dependency properties should have a property identifier defined.
    /// </para>
    /// <para>
    /// The definition and arrangement of this identifier is required; however,
    /// you are not required to call the identifier field a particular name, this
    /// is just a convention.
    /// </para>
    /// </alert>
    /// </remarks>
    public static readonly DependencyProperty SubHeadingProperty =
        DependencyProperty.Register(nameof(SubHeading), typeof(UiString), typeof(LargeButtonPreference), new());

    /// <summary>
    /// Large button caption.
    /// </summary>
    public UiString SubHeading
    {
        // SubHeading also starts as null, not UiString.Null, which the Heading properties of
        // groups and categories use as their default; code that displays it must cope with null.
        get => (UiString)GetValue(SubHeadingProperty);
        set => SetValue(SubHeadingProperty, value);
    }
}
