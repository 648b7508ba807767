/*
 * Value converter that shows an element only when its bound DateTime is set to something other
 * than the business default date; it is one-way only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.Internals
{
    public class DateToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both null and the default date collapse the element; a value that is not a DateTime
            // throws on the cast.
            if (value == null)
            {
                return Visibility.Collapsed;
            }

            if ((DateTime)value == BusinessDefaults.DefaultDateTime)
            {
                return Visibility.Collapsed;
            }
                
            else
            {
                return Visibility.Visible;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
