using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Controls
{
    /// <summary>
    /// Shows an element for true and collapses it for false (or a value that is not a boolean);
    /// <see cref="Inverted"/> does the opposite.
    /// </summary>
    public class BoolToVisibilityConverter : IValueConverter
    {
        /// <summary>True shows, false collapses.</summary>
        public static readonly BoolToVisibilityConverter Instance = new BoolToVisibilityConverter(false);

        /// <summary>True collapses, false shows.</summary>
        public static readonly BoolToVisibilityConverter Inverted = new BoolToVisibilityConverter(true);

        private readonly bool IsInverted;

        private BoolToVisibilityConverter(bool isInverted)
        {
            IsInverted = isInverted;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool visible = value is bool b && b;
            return visible != IsInverted ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool visible = value is Visibility visibility && visibility == Visibility.Visible;
            return visible != IsInverted;
        }
    }
}
