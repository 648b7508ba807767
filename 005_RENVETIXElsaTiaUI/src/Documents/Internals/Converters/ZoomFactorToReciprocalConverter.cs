/*
 * Divides an optional numeric parameter, which defaults to 1, by the bound value, and does so in
 * both directions.
 */
using System;
using System.Windows.Data;

using System.Globalization;


namespace RENVETIX.ElsaTia.UI.Documents.Internals.Converters
{
    public class ZoomFactorToReciprocalConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A zoom of 2 with no parameter gives 0.5, and with parameter 3 gives 1.5. A zero or
            // null value divides by zero in double arithmetic and yields infinity or NaN instead
            // of throwing.
            double input = System.Convert.ToDouble(value);

            double multiplier = parameter == null ? 1 : System.Convert.ToDouble(parameter);

            return multiplier / input;
        }


        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double input = System.Convert.ToDouble(value);

            double multiplier = parameter == null ? 1 : System.Convert.ToDouble(parameter);

            // The formula is its own inverse: if y = m / x then x = m / y, so ConvertBack recovers
            // the original value.
            return multiplier / input;
        }

        #endregion
    }
}
