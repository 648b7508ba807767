/*
 * Behavior that writes a fixed Value into a chosen dependency Property of a Target object. Changes
 * to Target, Property or Value, and attaching, all go to the private SetValue with old and new
 * values. Only the new values are used, and a write happens once both target and property are set.
 * Detaching passes a null target, so nothing is written and the last value stays on the target.
 */
using System.Windows;
using Microsoft.Xaml.Behaviors;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI;

using Behavior = Behavior<DependencyObject>;

public class PropertySetterBehavior: Behavior
{
    public static readonly DependencyProperty TargetProperty = DependencyProperty.Register( nameof(Target), typeof(DependencyObject), typeof(PropertySetterBehavior),
                                                                                            new PropertyMetadata( null, TargetChanged ) );

    /// <summary>
    /// A plain CLR property: changing it does not reapply the value; that happens only on the next
    /// change to Target, Property or Value, or on attaching.
    /// </summary>
    public bool IgnoreIfValueSet { get; set; }

    public DependencyObject Target
    {
        get => (DependencyObject)GetValue( TargetProperty );
        set => SetValue( TargetProperty, value );
    }

    private static void TargetChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
        var instance = (PropertySetterBehavior)d;
        instance.SetValue( (DependencyObject)e.OldValue, (DependencyObject)e.NewValue, instance.Property, instance.Property, instance.Value, instance.Value );
    }


    public static readonly DependencyProperty PropertyProperty = DependencyProperty.Register( nameof(Property), typeof(DependencyProperty), typeof(PropertySetterBehavior),
                                                                                              new PropertyMetadata( null, PropertyChanged ) );

    public DependencyProperty Property
    {
        get => (DependencyProperty)GetValue( PropertyProperty );
        set => SetValue( PropertyProperty, value );
    }

    private static void PropertyChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
        var instance = ( PropertySetterBehavior ) d;
        instance.SetValue( instance.Target, instance.Target, ( DependencyProperty ) e.OldValue, ( DependencyProperty ) e.NewValue, instance.Value, instance.Value );
    }


    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register( nameof(Value), typeof(object), typeof(PropertySetterBehavior),
                                                                                           new PropertyMetadata( null, ValueChanged ) );

    public object Value
    {
        get => GetValue( ValueProperty );
        set => SetValue( ValueProperty, value );
    }

    private static void ValueChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
        var instance = ( PropertySetterBehavior ) d;
        instance.SetValue( instance.Target, instance.Target, instance.Property, instance.Property, e.OldValue, e.NewValue );
    }


    protected override void OnAttached()
    {
        base.OnAttached();

        SetValue( Target, Target, Property, Property, Value, Value );
    }

    protected override void OnDetaching()
    {
        base.OnDetaching();

        SetValue( Target, null, Property, null, Value, null );
    }

    private void SetValue( DependencyObject oldTarget, DependencyObject newTarget, DependencyProperty oldProperty, DependencyProperty newProperty, object oldValue, object newValue )
    {
        if (newTarget != null && newProperty != null)
        {
            // Any non-null current value counts as set, including the boxed default of a
            // value-type property. With the flag on, such a property is never written. Example: a
            // string property holding null gets written, and one holding "" does not.
            if (IgnoreIfValueSet && newTarget.GetValue(newProperty) != null)
            {
                return;
            }

            // This is DependencyObject.SetValue on the target, not this class's six-argument
            // overload.
            newTarget.SetValue( newProperty, newValue );
        }
    }
}
