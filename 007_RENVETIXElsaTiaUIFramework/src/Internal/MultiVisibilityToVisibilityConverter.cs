/*
 * Combines several Visibility bindings into one: the result is Visible if any value is Visible,
 * otherwise Collapsed. Only one-way use is supported.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Linq;

namespace RENVETIX.ElsaTia.UI.Framework.Internal
{
    internal class MultiVisibilityToVisibilityConverter : IMultiValueConverter
    {
        #region Implementation of IMultiValueConverter

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Non-Visibility values, such as unset bindings, never count as Visible, so an empty
            // or all-Hidden array gives Collapsed.
            return values.Any(val => val is Visibility && (Visibility)val == Visibility.Visible) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
