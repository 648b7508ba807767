namespace RENVETIX.ElsaTia.UI.Preferences;

/// <summary>
/// The subclass of <see cref="PreferenceBase"/> that cannot
/// be a child of a <see cref="PreferenceGroup"/>.
/// </summary>
/// <remarks>
/// This is an artifact of WPF dependency object hierarchy vs
/// some operations on the data model being more conceptually
/// located at the model root.
/// </remarks>
public abstract class PreferenceCategoryBase : PreferenceBase
{
    private PreferencesBase _Parent;

    /// <summary>
    /// The owning <see cref="PreferencesBase"/> instance.
    /// </summary>
    public PreferencesBase Parent
    {
        get => _Parent;
        set
        {
            // PropertyChanged is raised only when the parent actually changes; setting the same
            // instance again stays silent.
            var changed = _Parent != value;
            _Parent = value;
            if (changed)
                OnPropertyChanged(nameof(Parent));
        }
    }

    /// <summary>
    /// Set the owning <see cref="PreferencesBase"/> instance.
    /// </summary>
    internal virtual void SetParent(PreferencesBase preferences)
    {
        // Virtual so a category can pass itself on as the parent of its groups.
        Parent = preferences;
    }
}
