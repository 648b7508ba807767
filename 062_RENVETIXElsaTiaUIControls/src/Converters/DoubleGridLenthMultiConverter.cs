/*
 * Combines a number and a GridUnitType into a GridLength. It also remembers the last length
 * written back through ConvertBack as a pixel value, and that stored width replaces fractional
 * star sizes. The stored width lives on the converter instance, so every binding that uses the
 * same instance shares it.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Converters;

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

public class DoubleGridLenthMultiConverter : IMultiValueConverter
{
    public object? Convert(object?[]? values, Type targetType, object? parameter, CultureInfo culture)
    {
        if (values == null || values.Length < 2)
        {
            return null;
        }

        if (values[0] is IConvertible convertible &&
            values[1] is GridUnitType gridUnitType)
        {
            // Example: (0.5, Star) returns the stored width if one exists and otherwise gives
            // 0.5*, while (2, Star) always gives 2*.
            if (convertible.ToDouble(null) is > 0 and < 1 &&
                gridUnitType == GridUnitType.Star)
            {
                if (Width != null)
                {
                    return Width;
                }
            }

            return new GridLength(convertible.ToDouble(null), gridUnitType);
        }

        return null;
    }

    public object?[]? ConvertBack(object? value, Type[]? targetTypes, object? parameter, CultureInfo culture)
    {
        if (value is not GridLength gridLength)
        {
            Width = null;
        }
        else
        {
            // Keeps only the numeric part, so a value of 240 in any unit is stored as 240 pixels.
            Width = new GridLength(gridLength.Value);
        }

        return null;
    }

    private GridLength? Width { get; set; }
}
