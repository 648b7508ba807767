using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Controls.Converters
{
    /// <summary>
    /// True shows the element; false, or a value that is not a boolean, collapses it.
    /// </summary>
    public class BooleanToVisibilityCollapsedConverter : IValueConverter
    {
        /// <summary>
        /// A shared instance; the converter has no state.
        /// </summary>
        public static readonly BooleanToVisibilityCollapsedConverter Default = new BooleanToVisibilityCollapsedConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Visibility visibility && visibility == Visibility.Visible;
        }
    }
}
