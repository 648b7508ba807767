/*
 * Turns a list item number into its marker text: decimal digits, Latin letters or Roman numerals,
 * each followed by NumberSuffix. Decimal and Latin share one base conversion over a symbol string.
 * It is ordinary positional for decimal and bijective (no zero digit) for letters. Roman numerals
 * are built one decimal place at a time from a one/five/ten symbol triple per place.
 */
using RENVETIX.ElsaTia.Common;
using System;
using System.Linq;
using System.Text;

namespace RENVETIX.ElsaTia.UI.Text
{
    public partial class ListMarkerHelper
    {
        /// <summary>
        /// Appended after every marker, so 3 in decimal gives "3.".
        /// </summary>
        public static readonly char NumberSuffix = '.';
        public static string ConvertNumberToDecimalString(int number)
        {
            // Zero-based and expects number >= 0: 0 gives "0." and 12 gives "12.".
            return ConvertNumberToString(number, false, DecimalNumerics);
        }
        public static string ConvertNumberToLowerLatinString(int number)
        {
            // One-based and expects number >= 1: 1 gives "a.", 26 gives "z." and 27 gives "aa.".
            return ConvertNumberToString(number, true, LowerLatinNumerics);
        }
        public static string ConvertNumberToUpperLatinString(int number)
        {
            return ConvertNumberToString(number, true, UpperLatinNumerics);
        }
        public static string ConvertNumberToLowerRomanString(int number)
        {
            return ConvertNumberToRomanString(number, false);
        }
        public static string ConvertNumberToUpperRomanString(int number)
        {
            return ConvertNumberToRomanString(number, true);
        }
        private static string ConvertNumberToString(int number, bool oneBased,
            string numericSymbols)
        {
            // With oneBased the value is shifted down by one and each digit is read as bijective
            // base-N, so "z" is followed by "aa" rather than "ba"; otherwise this is plain base-N.
            if (oneBased)
                number = number - 1;

            char[] buffer;
            var numberSymbolsCount = numericSymbols.Length;
            // Values below the symbol count need exactly one symbol, e.g. 7 in decimal, or Latin 5
            // shifted to 4, giving "e.".
            if (number < numberSymbolsCount)
            {
                buffer = new char[2];
                buffer[0] = numericSymbols[number];
                buffer[1] = NumberSuffix;
            }
            else
            {
                var next = oneBased ? 1 : 0;

                // How many digits do we need to represent that number?
                var digits = 1;
                // n is the first value that needs one more digit, and long keeps it from
                // overflowing when number is near int.MaxValue. In bijective mode each added
                // length adds N^k values to the running total: with 26 letters one letter covers
                // 0..25 and two cover up to 701.
                var n = (long)numberSymbolsCount;
                var power = (long)numberSymbolsCount;
                while (number >= n)
                {
                    power *= numberSymbolsCount;
                    n = power + n * next;
                    digits++;
                }

                buffer = new char[digits + 1];
                buffer[digits] = NumberSuffix;

                // Compute digits starting from the end
                for (var digitPosition = digits - 1; digitPosition >= 0; digitPosition--)
                {
                    // Trace for Latin 27 (shifted to 26): last digit 26 % 26 = 0 gives "a", number
                    // becomes 26 / 26 - 1 = 0, and the first digit is "a", so the result is "aa.".
                    buffer[digitPosition] = numericSymbols[number % numberSymbolsCount];
                    number = number / numberSymbolsCount - next;
                }
            }

            return new String(buffer);
        }
        /// <summary>
        /// Roman marker from the thousands down to the units, followed by the suffix: 14 gives
        /// "xiv." (or "XIV." in upper case).
        /// </summary>
        private static string ConvertNumberToRomanString(int number, bool upperCase)
        {
            var numerics = RomanNumerics[upperCase ? 1 : 0];
            var builder = new StringBuilder();
            // Only four decimal places are read, so digits from the ten-thousands upward are
            // dropped, and 0 yields just the suffix.
            AddRomanNumeric(builder, number / 1000 % 10, numerics[0]);
            AddRomanNumeric(builder, number / 100 % 10, numerics[1]);
            AddRomanNumeric(builder, number / 10 % 10, numerics[2]);
            AddRomanNumeric(builder, number % 10, numerics[3]);
            builder.Append(NumberSuffix);
            return builder.ToString();
        }
        /// <summary>
        /// Row 0 is lower case and row 1 upper case; each row holds the one/five/ten symbols for
        /// thousands, hundreds, tens and units in that order, matching numerics[0..3] above.
        /// </summary>
        private static readonly string[][] RomanNumerics =
        {
            new[] {"m??", "cdm", "xlc", "ivx"},
            new[] {"M??", "CDM", "XLC", "IVX"}
        };

        private static readonly string DecimalNumerics = RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("0123456789");
        /// <summary>
        /// Writes one decimal digit with the given one, five and ten symbols; 0 or any value
        /// outside 1..9 adds nothing.
        /// </summary>
        private static void AddRomanNumeric(StringBuilder builder, int number, string oneFiveTen)
        {
            if (number < 1 || number > 9) return;
            // 4 and 9 are subtractive: the one symbol is written first, then five or ten, giving
            // "iv" and "ix".
            if (number == 4 || number == 9)
            {
                builder.Append(oneFiveTen[0]);
            }
            if (number == 9)
            {
                builder.Append(oneFiveTen[2]);
            }
            else
            {
                if (number >= 4)
                {
                    builder.Append(oneFiveTen[1]);
                }
                // Adds number % 5 ones after the optional five, so 8 gives "viii"; the i < 4 test
                // skips 4, whose one was already written.
                for (var i = number % 5; i > 0 && i < 4; i--)
                    builder.Append(oneFiveTen[0]);
            }
        }

        private static readonly string LowerLatinNumerics = RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("abcdefghijklmnopqrstuvwxyz");
        private static readonly string UpperLatinNumerics = RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("ABCDEFGHIJKLMNOPQRSTUVWXYZ");
    }
}
