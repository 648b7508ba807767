using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Framework.Internal;

/// <summary>
/// Shows the visual content of a primary item.
/// </summary>
internal class PrimaryItemContentsControl : ContentControl
{
    public static readonly DependencyProperty PrimaryItemProperty =
        DependencyProperty.Register("PrimaryItem", typeof(PrimaryItem), typeof(PrimaryItemContentsControl),
        new PropertyMetadata(null, PrimaryItemChanged));

    public PrimaryItem PrimaryItem
    {
        get { return (PrimaryItem)GetValue(PrimaryItemProperty); }
        set { SetValue(PrimaryItemProperty, value); }
    }

    /// <summary>
    /// The control shows the item's visual content; other elements that carry the property keep
    /// their own content.
    /// </summary>
    private static void PrimaryItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is PrimaryItemContentsControl control)
        {
            control.Content = (e.NewValue as PrimaryAreaItemImplementation)?.VisualContent;
        }
    }
}
