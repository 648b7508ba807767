/*
 * Behavior that places a Binding on a chosen dependency Property of a Target. Changes to Target,
 * Property or Binding, and attaching, call Rebind with old and new values. Rebind first clears the
 * binding on the old target and property, then sets the new binding when target, property and
 * binding are all present. Detaching clears the binding and sets none.
 */
using System.Windows;
using System.Windows.Data;
using Microsoft.Xaml.Behaviors;

namespace RENVETIX.ElsaTia.UI;

using Behavior = Behavior<DependencyObject>;

public class RebindBehavior: Behavior
{
    public static readonly DependencyProperty TargetProperty = DependencyProperty.Register( nameof(Target), typeof(DependencyObject), typeof(RebindBehavior),
                                                                                            new PropertyMetadata( null, TargetChanged ) );

    public DependencyObject Target
    {
        get => (DependencyObject)GetValue( TargetProperty );
        set => SetValue( TargetProperty, value );
    }

    private static void TargetChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
        var instance = (RebindBehavior)d;
        instance.Rebind( (DependencyObject)e.OldValue, (DependencyObject)e.NewValue, instance.Property, instance.Property, instance.Binding, instance.Binding );
    }

    public static readonly DependencyProperty PropertyProperty = DependencyProperty.Register( nameof(Property), typeof(DependencyProperty), typeof(RebindBehavior),
                                                                                              new PropertyMetadata( null, PropertyChanged ) );

    public DependencyProperty Property
    {
        get => (DependencyProperty)GetValue( PropertyProperty );
        set => SetValue( PropertyProperty, value );
    }

    private static void PropertyChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
        var instance = (RebindBehavior)d;
        instance.Rebind( instance.Target, instance.Target, (DependencyProperty)e.OldValue, (DependencyProperty)e.NewValue, instance.Binding, instance.Binding );
    }
    /// <summary>
    /// Binding is a plain CLR property rather than a dependency property, so assigning a binding in
    /// XAML stores the binding object itself instead of binding this behavior.
    /// </summary>
    private BindingBase _Binding;

    public BindingBase Binding
    {
        get => _Binding;
        set {
            // Reassigning the same binding object returns early, so the target's binding is not
            // cleared and set again.
            if ( ReferenceEquals( _Binding, value ) )
            {
                return;
            }

            var oldBinding = _Binding;
            _Binding = value;

            Rebind( Target, Target, Property, Property, oldBinding, value );
        }
    }


    protected override void OnAttached()
    {
        base.OnAttached();

        Rebind( Target, Target, Property, Property, Binding, Binding );
    }

    protected override void OnDetaching()
    {
        base.OnDetaching();

        Rebind( Target, null, Property, null, Binding, null );
    }

    private void Rebind( DependencyObject oldTarget, DependencyObject newTarget, DependencyProperty oldProperty, DependencyProperty newProperty, BindingBase oldBinding, BindingBase newBinding )
    {
        // The clear runs even when only the binding changed, since the old target and property are
        // then the current ones. Setting Binding to null therefore leaves the property unbound.
        if (oldTarget != null && oldProperty != null)
        {
            BindingOperations.ClearBinding( oldTarget, oldProperty );
        }

        if (newTarget != null && newProperty != null && newBinding != null)
        {
            BindingOperations.SetBinding( newTarget, newProperty, newBinding );
        }
    }
}
