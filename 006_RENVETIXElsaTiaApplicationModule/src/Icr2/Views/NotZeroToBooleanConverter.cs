/*
 * A one-way converter that returns true when a value converts to a nonzero Int32. It returns false
 * when the value is zero or cannot be cast or parsed.
 */
using System.Windows.Data;
using System;


namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views
{
    internal class NotZeroToBooleanConverter : IValueConverter
    {
        public static readonly NotZeroToBooleanConverter Current = new NotZeroToBooleanConverter();

        public object? Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // System.Convert.ToInt32 returns 0 for null, and it rounds doubles, so 0.4 gives
                // false. The string "3" gives true, while "abc" raises FormatException and gives
                // false.
                return System.Convert.ToInt32(value) != 0;
            }
            catch (InvalidCastException)
            {
                return false;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        public object? ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
