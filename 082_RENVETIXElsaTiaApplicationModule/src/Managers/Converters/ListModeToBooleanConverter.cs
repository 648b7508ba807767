/*
 * Tells whether a bound ListMode matches the converter parameter, which may be one ListMode or an
 * array of them; any other value or parameter type yields false.
 */
using System.Globalization;

using System.Windows.Data;

using RENVETIX.ElsaTia.UI.Controls.Lists;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Converters;

public class ListModeToBooleanConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not ListMode sortMode)
        {
            return false;
        }

        if (parameter is ListMode parameterSortMode)
        {
            return sortMode == parameterSortMode;
        }

        // An array parameter lets one binding be true for several modes.
        if (parameter is ListMode[] parameterSortModes)
        {
            return parameterSortModes.Contains(sortMode);
        }

        return false;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
