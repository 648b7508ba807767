/*
 * Maps a boolean to one of two configurable GridLength values. The defaults are zero pixels for
 * false and 1* for true, and both can be replaced through the properties.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Converters;

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

public class BooleanToGridLengthConverter : IValueConverter
{
    public BooleanToGridLengthConverter()
    {
        FalseValue = new GridLength(0);
        TrueValue = new GridLength(1, GridUnitType.Star);
    }

    public GridLength TrueValue { get; set; }

    public GridLength FalseValue { get; set; }

    #region IValueConverter Members

    public object Convert(
        object? value,
        Type targetType,
        object parameter,
        CultureInfo culture)
    {
        // Anything that isn't a bool, including null, is treated as false.
        if (value is not bool boolValue)
        {
            return FalseValue;
        }

        return boolValue ? TrueValue : FalseValue;
    }

    public object ConvertBack(
        object value,
        Type targetType,
        object parameter,
        CultureInfo culture)
    {
        throw new NotSupportedException();
    }

    #endregion
}
