/*
 * Provides an inherited attached property that removes the focus visual from an element and its
 * descendants.
 */
using System.Windows;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Framework.Internal;

internal class FocusVisualStyleHelper
{
    /// <summary>
    /// Because the value inherits, setting it to true on a container also runs the callback for
    /// every element below it that takes the inherited value.
    /// </summary>
    public static readonly DependencyProperty RemoveProperty = DependencyProperty.RegisterAttached("Remove".NlsNeutral(), typeof (bool), typeof (FocusVisualStyleHelper), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits, RemoveCallback));

    public static bool GetRemove(DependencyObject obj)
    {
        return (bool) obj.GetValue(RemoveProperty);
    }

    public static void SetRemove(DependencyObject obj, bool value)
    {
        obj.SetValue(RemoveProperty, value);
    }

    private static void RemoveCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Only a change to true acts; a later change to false does not bring back any style.
        if (!true.Equals(e.NewValue))
            return;
        // Both element kinds are handled, since FocusVisualStyle is declared separately on
        // FrameworkElement and on FrameworkContentElement.
        if (d is FrameworkContentElement frameworkContentElement)
            frameworkContentElement.FocusVisualStyle = null;
        if (!(d is FrameworkElement frameworkElement))
            return;
        frameworkElement.FocusVisualStyle = null;
    }
}
