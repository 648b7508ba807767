using System;
using System.Globalization;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Text {
    /// <summary>
    /// The automatic spacing that WPF gives blocks whose margin or padding is Auto: the line height
    /// of a block, and the padding a list needs to the left of its items for its widest marker.
    /// </summary>
    internal static class ListMarkerSourceInfo {
        private const string DecimalNumerics = "0123456789";
        private const string LowerLatinNumerics = "abcdefghijklmnopqrstuvwxyz";
        private const string UpperLatinNumerics = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// The element's LineHeight; an Auto (NaN) line height is the font family's line spacing
        /// times the font size. Never negative.
        /// </summary>
        public static double GetLineHeightValue(DependencyObject element) {
            var lineHeight = (double)element.GetValue(Block.LineHeightProperty);
            if (double.IsNaN(lineHeight)) {
                var fontFamily = (FontFamily)element.GetValue(TextElement.FontFamilyProperty);
                var fontSize = (double)element.GetValue(TextElement.FontSizeProperty);
                lineHeight = fontFamily.LineSpacing * fontSize;
            }
            return Math.Max(lineHeight, 0.0);
        }

        /// <summary>
        /// Left padding only: the widest marker plus one and a half lines, rounded up to the next
        /// whole multiple of the line height.
        /// </summary>
        public static Thickness CalculatePadding(List list, double lineHeight, double pixelsPerDip) {
            var marker = GetFormattedMarker(list, pixelsPerDip);
            var leftPadding = marker.Width + 1.5 * lineHeight;
            leftPadding = ((int)(leftPadding / lineHeight) + 1) * lineHeight;
            return new Thickness(leftPadding, 0, 0, 0);
        }

        /// <summary>
        /// Symbol markers are measured in Wingdings; numbered markers are measured for the largest
        /// index of the list in the list's own font. An unknown style is measured as a disc.
        /// </summary>
        private static FormattedText GetFormattedMarker(List list, double pixelsPerDip) {
            string markerString;
            Typeface typeface;
            switch (list.MarkerStyle) {
                case TextMarkerStyle.Decimal:
                case TextMarkerStyle.LowerLatin:
                case TextMarkerStyle.UpperLatin:
                case TextMarkerStyle.LowerRoman:
                case TextMarkerStyle.UpperRoman: {
                    var startIndex = list.StartIndex;
                    var count = list.ListItems.Count;
                    var highestIndex = int.MaxValue - count < startIndex ? int.MaxValue : (count == 0 ? startIndex : startIndex + count - 1);
                    switch (list.MarkerStyle) {
                        case TextMarkerStyle.Decimal: markerString = ConvertNumberToString(highestIndex, false, DecimalNumerics); break;
                        case TextMarkerStyle.LowerLatin: markerString = ConvertNumberToString(highestIndex, true, LowerLatinNumerics); break;
                        case TextMarkerStyle.UpperLatin: markerString = ConvertNumberToString(highestIndex, true, UpperLatinNumerics); break;
                        case TextMarkerStyle.LowerRoman: markerString = GetLargestRomanMarker(startIndex, highestIndex, false); break;
                        default: markerString = GetLargestRomanMarker(startIndex, highestIndex, true); break;
                    }
                    typeface = new Typeface(list.FontFamily, list.FontStyle, list.FontWeight, list.FontStretch);
                } break;
                default: {
                    switch (list.MarkerStyle) {
                        case TextMarkerStyle.Circle: markerString = "\xa1"; break;
                        case TextMarkerStyle.Square: markerString = "\x71"; break;
                        case TextMarkerStyle.Box: markerString = "\xa7"; break;
                        default: markerString = "\x9f"; break;
                    }
                    typeface = new Typeface(new FontFamily("Wingdings".NlsNeutral()), list.FontStyle, list.FontWeight, list.FontStretch);
                } break;
            }
            return new FormattedText(markerString, GetCultureInfo(list), list.FlowDirection, typeface, list.FontSize, list.Foreground, pixelsPerDip);
        }

        private static CultureInfo GetCultureInfo(List list) {
            try {
                return list.Language.GetSpecificCulture();
            } catch (InvalidOperationException) {
                return CultureInfo.InvariantCulture;
            }
        }

        /// <summary>
        /// The marker text of a number followed by a period. One-based digit sets (letters) count
        /// a, b, …, z, aa, ab, …; zero-based ones (decimal) count as usual.
        /// </summary>
        private static string ConvertNumberToString(int number, bool oneBased, string numericSymbols) {
            if (oneBased)
                --number;
            var symbolCount = numericSymbols.Length;
            if (number < symbolCount)
                return new string(new[] { numericSymbols[number], '.' });
            var disjoint = oneBased ? 1 : 0;
            var digits = 1;
            for (long range = symbolCount, scale = symbolCount; number >= range; ++digits) {
                scale *= symbolCount;
                range = scale + range * disjoint;
            }
            var result = new char[digits + 1];
            result[digits] = '.';
            for (var i = digits - 1; i >= 0; --i) {
                result[i] = numericSymbols[number % symbolCount];
                number = number / symbolCount - disjoint;
            }
            return new string(result);
        }

        /// <summary>
        /// The longest roman numeral (with its period) among the list's indices. Roman numerals
        /// stop at 3999; a list that reaches beyond is measured by the longest one below.
        /// </summary>
        private static string GetLargestRomanMarker(int startIndex, int highestIndex, bool uppercase) {
            var largest = string.Empty;
            for (var index = Math.Max(startIndex, 1); index <= Math.Min(highestIndex, 3999); index++) {
                var text = ToRoman(index);
                if (text.Length > largest.Length)
                    largest = text;
            }
            if (highestIndex > 3999 && largest.Length < "MMMDCCCLXXXVIII".Length)
                largest = "MMMDCCCLXXXVIII";
            return (uppercase ? largest : largest.ToLowerInvariant()) + ".";
        }

        private static string ToRoman(int number) {
            int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] symbols = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            var result = new System.Text.StringBuilder();
            for (var i = 0; i < values.Length; i++) {
                while (number >= values[i]) {
                    result.Append(symbols[i]);
                    number -= values[i];
                }
            }
            return result.ToString();
        }
    }
}
