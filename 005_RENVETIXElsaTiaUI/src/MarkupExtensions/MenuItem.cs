/*
 * Registers an IconSource attached property so XAML can give a WPF menu item an image source
 * directly. Each change replaces the item's Icon with a new Image that shows a frozen copy of that
 * source.
 */
using RENVETIX.ElsaTia.Common;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.MarkupExtensions
{
    using Controls = System.Windows.Controls;
    using Media = System.Windows.Media;

    public static class MenuItem
    {
        static MenuItem()
        {
            IconSourceProperty =
                DependencyProperty.RegisterAttached("IconSource".NlsNeutral(), typeof(Media.ImageSource),
                    typeof(MenuItem), new PropertyMetadata(null, IconSourceChanged));
        }

        public static readonly DependencyProperty IconSourceProperty;

        public static Media.ImageSource GetIconSource(Controls.MenuItem obj)
        {
            return (Media.ImageSource)obj.GetValue(IconSourceProperty);
        }

        public static void SetIconSource(Controls.MenuItem obj, Media.ImageSource value)
        {
            obj.SetValue(IconSourceProperty, value);
        }

        private static void IconSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Because of this cast, the property may only be set on a Controls.MenuItem; on any
            // other object the callback throws InvalidCastException.
            Controls.MenuItem menuItem = (Controls.MenuItem)d;

            // A null or non-image value clears the icon.
            if (e.NewValue is not Media.ImageSource newIconSource)
            {
                menuItem.Icon = null;
                return;
            }

            menuItem.Icon = new Controls.Image { Source = (Media.ImageSource)newIconSource.GetAsFrozen() };
        }
    }
}
