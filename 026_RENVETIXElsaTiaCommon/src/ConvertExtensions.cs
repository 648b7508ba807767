/*
 * Converts any object to double under invariant-culture rules and reports failure through a false
 * return instead of an exception. When false is returned, the out value stays 0.
 */
using System;
using System.Globalization;

namespace RENVETIX.ElsaTia.Common
{
    public static class ConvertExtensions
    {
        public static bool TryConvertDoubleInvariant(object? self, out double value)
        {
            value = default(double);
            if (self == null)
            {
                return false;
            }

            try
            {
                // Because the culture is invariant, the string "1.5" yields 1.5 whatever culture
                // the machine uses.
                value = System.Convert.ToDouble(self, CultureInfo.InvariantCulture);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
        }
    }
}
