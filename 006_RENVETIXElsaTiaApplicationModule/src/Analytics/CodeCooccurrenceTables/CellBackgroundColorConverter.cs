/*
 * Turns a bound WPF Color into a SolidColorBrush for cell backgrounds; conversion back is not
 * supported, so bindings must be one-way.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.CodeCooccurrenceTables
{
    
    public class CellBackgroundColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed Color; null or any other type makes the unboxing cast
            // throw.
            return new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)value);

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
