using System;
using System.Windows;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    /// <summary>
    /// Converts a depth to an indentation
    /// </summary>
    public sealed class PredicateIndentConverter : IValueConverter
    {
        /// <summary>How much is between each level of indentation</summary>
        public double IndentWidth { get; set; } = 20;

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Anything that is not an int gives no indent; depth 3 at width 20 gives a left margin
            // of 60.
            int depth = value is int i ? i : 0;
            return new Thickness(depth * IndentWidth, 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
