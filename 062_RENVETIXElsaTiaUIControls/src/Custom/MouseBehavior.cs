/*
 * A behavior that mirrors whether the left and right mouse buttons are held over a UIElement into
 * two attached boolean properties on that same element, so styles and triggers can react to them.
 * OnAttached subscribes to the element's button down, button up and leave events, and OnDetaching
 * removes the same five handlers. Each down handler sets its flag true, each up handler sets it
 * false, and leaving the element clears both.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Microsoft.Xaml.Behaviors;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls.Custom;

public class MouseBehavior : Behavior<UIElement>
{
    /// <summary>
    /// Both attached properties default to false, so an element reads as not pressed until a down
    /// event arrives.
    /// </summary>
    public static readonly DependencyProperty IsMouseLeftButtonDownProperty =
        DependencyProperty.RegisterAttached(
            StringExtensions.NlsNeutral("IsMouseLeftButtonDown"),
            typeof(Boolean),
            typeof(MouseBehavior),
            new PropertyMetadata(false));

    public static readonly DependencyProperty IsMouseRightButtonDownProperty =
        DependencyProperty.RegisterAttached(
            StringExtensions.NlsNeutral("IsMouseRightButtonDown"),
            typeof(Boolean),
            typeof(MouseBehavior),
            new PropertyMetadata(false));

    /// <summary>
    /// The static Get and Set pairs follow the naming WPF needs for attached properties to be
    /// usable from XAML.
    /// </summary>
    public static bool GetIsMouseLeftButtonDown(DependencyObject obj)
    {
        return (bool)obj.GetValue(IsMouseLeftButtonDownProperty);
    }

    public static void SetIsMouseLeftButtonDown(DependencyObject obj, bool value)
    {
        obj.SetValue(IsMouseLeftButtonDownProperty, value);
    }

    public static bool GetIsMouseRightButtonDown(DependencyObject obj)
    {
        return (bool)obj.GetValue(IsMouseRightButtonDownProperty);
    }

    public static void SetIsMouseRightButtonDown(DependencyObject obj, bool value)
    {
        obj.SetValue(IsMouseRightButtonDownProperty, value);
    }

    protected override void OnAttached()
    {
        base.OnAttached();

        if (AssociatedObject != null)
        {
            AssociatedObject.MouseLeftButtonDown += AssociatedObject_MouseLeftButtonDown;
            AssociatedObject.MouseLeftButtonUp   += AssociatedObject_MouseLeftButtonUp;

            AssociatedObject.MouseRightButtonDown += AssociatedObject_MouseRightButtonDown;
            AssociatedObject.MouseRightButtonUp   += AssociatedObject_MouseRightButtonUp;

            AssociatedObject.MouseLeave += AssociatedObject_MouseLeave;
        }
    }

    /// <summary>
    /// Detaching leaves the flags at whatever value they last had; they are not reset here.
    /// </summary>
    protected override void OnDetaching()
    {
        if (AssociatedObject != null)
        {
            AssociatedObject.MouseLeftButtonDown -= AssociatedObject_MouseLeftButtonDown;
            AssociatedObject.MouseLeftButtonUp   -= AssociatedObject_MouseLeftButtonUp;

            AssociatedObject.MouseRightButtonDown -= AssociatedObject_MouseRightButtonDown;
            AssociatedObject.MouseRightButtonUp   -= AssociatedObject_MouseRightButtonUp;

            AssociatedObject.MouseLeave -= AssociatedObject_MouseLeave;
        }

        base.OnDetaching();
    }

    /// <summary>
    /// The flag is written to AssociatedObject rather than the sender, which is the same element
    /// while the behavior is attached.
    /// </summary>
    private void AssociatedObject_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (AssociatedObject != null)
            SetIsMouseLeftButtonDown(AssociatedObject, true);
    }

    private void AssociatedObject_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (AssociatedObject != null)
            SetIsMouseLeftButtonDown(AssociatedObject, false);
    }

    private void AssociatedObject_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (AssociatedObject != null)
            SetIsMouseRightButtonDown(AssociatedObject, true);
    }

    private void AssociatedObject_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (AssociatedObject != null)
            SetIsMouseRightButtonDown(AssociatedObject, false);
    }

    /// <summary>
    /// Without mouse capture a button released outside the element raises no up event here, so
    /// clearing both flags on leave keeps a flag from staying true after the pointer moves away.
    /// </summary>
    private void AssociatedObject_MouseLeave(object sender, MouseEventArgs e)
    {
        if (AssociatedObject != null)
        {
            SetIsMouseLeftButtonDown(AssociatedObject, false);
            SetIsMouseRightButtonDown(AssociatedObject, false);
        }
    }
}
