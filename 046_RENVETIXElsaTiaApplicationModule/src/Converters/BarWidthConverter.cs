/*
 * Computes a bar's width as the parent width times a ratio, both supplied as doubles through a
 * multi-binding; for example, 200 and 0.25 give 50.
 */
using System;
using System.Globalization;
using System.Windows.Data;
namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Converters;

public class BarWidthConverter : IMultiValueConverter
{
    public BarWidthConverter()
    {
    }

    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        if (values == null || values.Length != 2)
        {
            return 0;
        }

        // Boxed values of any other type, such as an int, fall through to 0.
        if (values[0] is double widthOfParent && values[1] is double ratio)
        {
            return widthOfParent * ratio;
        }

        return 0;
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotSupportedException();
}
