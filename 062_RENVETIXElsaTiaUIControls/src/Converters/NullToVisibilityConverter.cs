/*
 * Gives Visible or Collapsed from whether the bound value is null, and the parameter can invert
 * the result.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls.Converters
{
    public class NullToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // With no parameter, a non-null value is shown and a null value is collapsed.
            if (parameter == null) return value == null ? Visibility.Collapsed : Visibility.Visible;
            // "Inverse", "Not" or "!" inverts the result, so only a null value is shown. Any other
            // parameter string gives Collapsed, whatever the value is.
            return parameter.ToString() == "Inverse".NlsNeutral() || parameter.ToString() == "Not".NlsNeutral() ||
                   parameter.ToString() == "!".NlsNeutral()
                ? value == null ? Visibility.Visible : Visibility.Collapsed
                : (object) Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returning UnsetValue means the binding writes nothing back to the source.
            return DependencyProperty.UnsetValue;
        }
    }
}
