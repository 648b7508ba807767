using System.Windows;

namespace RENVETIX.ElsaTia.UI.Preferences;

/// <summary>
/// Single entry in a preference form.
/// </summary>
/// <remarks>
/// This is used for derivative classes that represent single entries in a list, as opposed
/// to categories of entries.
/// </remarks>
public abstract class PreferenceItem : PreferenceBase
{
    private PreferenceGroup _Parent;

    /// <summary>
    /// The identifier for the <see cref="IsEnabled"/> dependency property.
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
    public static readonly DependencyProperty IsEnabledProperty =
               DependencyProperty.Register(nameof(IsEnabled), typeof(bool), typeof(PreferenceItem), new PropertyMetadata(true));

    /// <summary>
    /// Indicates whether this preference item is enabled versus disabled in the user interface.
    /// </summary>
    /// <remarks>
    /// Setting this to <see langword="false"/> would cause the preference item to appear
    /// greyed out and the preference value would not be modifiable in the user interface.
    /// </remarks>
    public bool IsEnabled
    {
        // Defaults to true, so items are enabled unless a provider sets or binds IsEnabled to
        // false.
        get => (bool)GetValue(IsEnabledProperty);
        set => SetValue(IsEnabledProperty, value);
    }

    /// <summary>
    /// The owning <see cref="PreferenceGroup"/> instance.
    /// </summary>
    public PreferenceGroup Parent
    {
        get => _Parent;
        set
        {
            // Raised only on a real change; reassigning the same group stays silent.
            var changed = _Parent != value;
            _Parent = value;
            if (changed)
                OnPropertyChanged(nameof(Parent));
        }
    }

    /// <summary>
    /// Set the owning <see cref="PreferenceGroup"/> instance.
    /// </summary>
    internal void SetParent(PreferenceGroup group)
    {
        // Called from PreferenceGroup.SetParent; unlike categories and groups, an item has no
        // children to pass the parent on to.
        Parent = group;
    }
}
