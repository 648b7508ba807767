/*
 * Gives one Visibility from how many bound values are null, using the string parameter to choose a
 * rule. "None" shows the element when no value is null, "Any" shows it when at least one is null,
 * and any other parameter shows it only when every value is null. A null values array always gives
 * Collapsed.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls.Converters
{
/// <summary>
/// Converter needed to collapse views containing tags that disappear after deleting last tag in the tag group.
/// </summary>
    public class MultipleNullToVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var param = parameter as string;

            if (param == "None".NlsNeutral())
            {
                if (values != null && !values.Any(i => i == null))
                    return Visibility.Visible;
            }
            else if (param == "Any".NlsNeutral())
            {
                if (values != null && values.Any(i => i == null))
                    return Visibility.Visible;
            }
            else
            {
                // Under the default rule, values { null, tag } collapse the element and { null,
                // null } show it. An empty array also gives Visible, because All is true on no
                // elements.
                if (values != null && values.All(i => i == null))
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
