using System;
using System.Globalization;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Converters;

/// <summary>
/// Puts the bound value into the format string given as the converter parameter, e.g. a title
/// into "Close “{0}”".
/// </summary>
public class StringFormatConverter : IValueConverter
{
    /// <summary>
    /// The parameter's text (a string or a UiString) formatted with the value; without a
    /// parameter the value's text.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var format = parameter?.ToString();
        if (string.IsNullOrEmpty(format))
        {
            return value?.ToString();
        }

        return string.Format(culture, format, value);
    }

    /// <summary>
    /// A formatted text can't be taken apart again.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return Binding.DoNothing;
    }
}
