/*
 * Turns a total width and a GridLength ratio into a star-sized grid column width, and turns a
 * resized column back into a ratio. Convert stores the total width, and ConvertBack divides by it,
 * so ConvertBack relies on an earlier Convert on the same instance. Missing values, values of the
 * wrong type and conversion failures all give a plain 1* width.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System;

namespace RENVETIX.ElsaTia.UI.Converters;

public class DefaultWidthRatioConverter : IMultiValueConverter
    {
        /// <summary>
        /// Set by Convert and read by ConvertBack. It stays 0 until Convert succeeds in reading
        /// values[0], and ConvertBack treats 0 or less as "no width known yet".
        /// </summary>
        double TotalWidth { get; set; }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if( values == null || values.Length != 2 )
                return new GridLength(1, GridUnitType.Star);

            GridLength result;

            try
            {
                TotalWidth = System.Convert.ToDouble(values[0]);

                object selectedValue = values[1];
                if( selectedValue is GridLength )
                {
                    var gridLength = (GridLength)selectedValue;

                    // A ratio of exactly 1* means no fixed split and passes through as 1*.
                    // Otherwise, with a total of 800 and a ratio of 0.25, the result is 200*, or
                    // 600* when the parameter is "Margin".
                    if( gridLength.Value == 1 && gridLength.GridUnitType == GridUnitType.Star )
                        result = new GridLength(1, GridUnitType.Star);
                    else if( parameter is string && parameter.ToString() == "Margin" )
                        result = new GridLength(TotalWidth * (1 - gridLength.Value), GridUnitType.Star);
                    else
                        result = new GridLength(TotalWidth * gridLength.Value, GridUnitType.Star);
                }
                else
                    result = new GridLength(1, GridUnitType.Star);
            }
            catch
            {
                result = new GridLength(1, GridUnitType.Star);
            }

            return result;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            object[] result;

            try
            {
                if( TotalWidth > 0 )
                {
                    GridLength gridLength = (GridLength)value;

                    // Widths of 1 or less are reported as a 1* ratio. Larger widths become a ratio
                    // of the stored total: 200 against 800 gives 0.25*. Binding.DoNothing leaves
                    // the total-width source unchanged.
                    if( gridLength.Value <= 1 )
                        result = new object[] {TotalWidth, new GridLength(1, GridUnitType.Star)};
                    else
                        result = new object[] {Binding.DoNothing, new GridLength(gridLength.Value / TotalWidth, GridUnitType.Star)};
                }
                else
                    result = new object[] {TotalWidth, new GridLength(1, GridUnitType.Star)};
            }
            catch
            {
                result = new object[] {TotalWidth, new GridLength(1, GridUnitType.Star)};
            }

            return result;
        }
    }
