/*
 * Gives one Visibility from several bound values, using the string parameter to choose a rule.
 * "None" shows the element when no value is true, "Any" shows it when at least one is true, and
 * any other parameter shows it when all are true. OfType<bool> ignores values that are not
 * booleans, and a null values array always collapses the element.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls.Converters
{
    public class MultipleBooleanToVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A parameter that is not a string becomes null here and falls through to the all-true
            // rule.
            var param = parameter as string;

            if (param == "None".NlsNeutral())
            {
                if (values != null && !values.OfType<bool>().Any(b => b))
                    return Visibility.Visible;
            }
            else if (param == "Any".NlsNeutral())
            {
                if (values != null && values.OfType<bool>().Any(b => b))
                    return Visibility.Visible;
            }
            else
            {
                // All is true on an empty sequence, so values { null, "x" } contain no booleans
                // and give Visible.
                if (values != null && values.OfType<bool>().All(b => b))
                    return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
