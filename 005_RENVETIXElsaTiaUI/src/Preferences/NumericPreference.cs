using System.Windows;

namespace RENVETIX.ElsaTia.UI.Preferences;

/// <summary>
/// A numeric preference.
/// </summary>
public class NumericPreference : StandardPreferenceWithValue<int>
{
    /// <summary>
    /// The identifier for the <see cref="Maximum"/> dependency property.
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
    public static readonly DependencyProperty MaxProperty =
            DependencyProperty.Register("Maximum", typeof(int), typeof(NumericPreference), new());

    /// <summary>
    /// The identifier for the <see cref="Minimum"/> dependency property.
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
    public static readonly DependencyProperty MinProperty =
        DependencyProperty.Register("Minimum", typeof(int), typeof(NumericPreference), new());

    /// <summary>
    /// The identifier for the <see cref="Increment"/> dependency property.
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
    public static readonly DependencyProperty IncrementProperty =
        DependencyProperty.Register(nameof(Increment), typeof(int), typeof(NumericPreference), new());

    /// <summary>
    /// The maximum value of the preference.
    /// </summary>
    public int Maximum
    {
        // Registered as "Maximum", the CLR name, not after the field MaxProperty; PreferenceBase
        // reports changes by the registered name, so the two must match for listeners.
        get => (int)GetValue(MaxProperty);
        set => SetValue(MaxProperty, value);
    }

    /// <summary>
    /// The minimum value of the preference.
    /// </summary>
    public int Minimum
    {
        // Minimum, Maximum and Increment all default to 0 and are stored independently; this class
        // applies no coercion or range check between them.
        get => (int)GetValue(MinProperty);
        set => SetValue(MinProperty, value);
    }

    /// <summary>
    /// The increment for the preference.
    /// </summary>
    public int Increment
    {
        // Increment is registered via nameof, unlike the other two, and likewise stays 0 until a
        // provider sets it.
        get => (int)GetValue(IncrementProperty);
        set => SetValue(IncrementProperty, value);
    }
}
