/*
 * Maps a boolean to an opacity: true gives the opacity parsed from the converter parameter, and
 * anything else gives full opacity 1.0.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Converters;

[ValueConversion(typeof(bool), typeof(double))]
public class BooleanToOpacityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object opacityString,
        CultureInfo culture)
    {
        // Parsing uses the invariant culture, so "0.4" means 0.4 whatever the UI culture; a null
        // or unparsable parameter leaves opacity at 1.0.
        if (!double.TryParse((string)opacityString, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out double opacity))
        {
            opacity = 1.0;
        }

        return value is true ? opacity : 1.0;
    }

    public object ConvertBack(object value,
        Type targetType,
        object parameter,
        CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
