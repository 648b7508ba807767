/*
 * Makes an element visible when at least one of several bound flags is true.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Converters
{
    public class VisibilityGroupConverter : IMultiValueConverter
    {
        /// <summary>
        /// Entries that are not bool, such as unset values, are skipped. So {false, true} gives
        /// Visible, while {false, unset} or an empty array gives Collapsed.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) =>
            values.OfType<bool>().Any(v => v) ? Visibility.Visible : Visibility.Collapsed;

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
