/*
 * Identity converter: Convert and ConvertBack both hand the value back unchanged, including null.
 */
using System;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Converters
{
    public class VoidConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returning null for null gives the same result as the line after it.
            if (value == null)
                return null;            
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
        #endregion

    }
}
