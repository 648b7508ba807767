/*
 * Turns a number of days into a localized label for the UI. The counts 7, 14, 30, 60, 90 and 120
 * get named periods. Any other int is formatted into a generic days string. A value that is not an
 * int is passed through unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.License.Views;

internal class ExtendDaysConverter : IValueConverter
{
    /// <summary>
    /// A shared instance lets XAML use the converter without creating one.
    /// </summary>
    public static readonly ExtendDaysConverter Current = new();

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not int intValue)
        {
            return value;
        }

        if (intValue == 7)
        {
            return UiStrings.ExtendDaysConverter__One_Week.UiString();
        }

        if (intValue == 14)
        {
            return UiStrings.ExtendDaysConverter__Two_Weeks.UiString();
        }

        if (intValue == 30)
        {
            return UiStrings.ExtendDaysConverter__One_Month.UiString();
        }

        if (intValue == 60)
        {
            return UiStrings.ExtendDaysConverter__Two_Months.UiString();
        }

        if (intValue == 90)
        {
            return UiStrings.ExtendDaysConverter__Three_Months.UiString();
        }

        if (intValue == 120)
        {
            return UiStrings.ExtendDaysConverter__Four_Months.UiString();
        }

        // For example, 45 is not a named period, so it is inserted into the generic days format
        // string.
        return string.Format(UiStrings.ExtendDaysConverter__〳0〵_Days, intValue);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // This converter is one-way only.
        throw new NotSupportedException();
    }
}
