using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    // Converts the operand editor's selected value for a Number test into display text, and typed text back into a decimal,
    // both in DisplayCulture, so numbers show and are typed with the user's regional settings.
    public sealed class PredicateNumberOperandConverter : IValueConverter
    {
        // Any formattable value is formatted in DisplayCulture; anything else (an unset null) shows empty.
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A boxed decimal, int or double all take this path, so a value set from code shows in
            // the same regional format the user types in.
            return value is IFormattable formattable ? formattable.ToString(null, DisplayCulture) : string.Empty;
        }

        // Parses the typed text as a decimal in DisplayCulture. Empty or unparseable text returns null.
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;
            // Null, empty and whitespace-only text all clear the operand rather than keep the last
            // number, so the clause reads as incomplete until a number is typed.
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            // NumberStyles.Number accepts the culture's group and decimal separators and a leading
            // or trailing sign, but no currency symbol or exponent; text like "1e3" clears the
            // operand.
            if (!decimal.TryParse(text, NumberStyles.Number, DisplayCulture, out var number))
            {
                return null;
            }

            return number;
        }

        // The registry display culture override, else the current culture.
        private static CultureInfo DisplayCulture => RegistryHelper.DisplayCulture ?? CultureInfo.CurrentCulture;
    }
}
