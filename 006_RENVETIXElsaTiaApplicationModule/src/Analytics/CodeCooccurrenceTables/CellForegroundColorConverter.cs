/*
 * Turns a bound WPF Color into a SolidColorBrush for cell text, falling back to black for null or
 * non-Color values; conversion back is not supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.CodeCooccurrenceTables
{

    public class CellForegroundColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value == null)
            {
                // We can't return null. The converter must return a Brush. 
                return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            }

            // The type is checked before the cast, so an unexpected value gets the black fallback
            // below instead of an exception.
            if (value is System.Windows.Media.Color)
            { 
                return new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)value);
            }

            // Best guess. 
            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);

        }

        /// <summary>
        /// Only source-to-target conversion exists; a two-way binding would reach this exception.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
