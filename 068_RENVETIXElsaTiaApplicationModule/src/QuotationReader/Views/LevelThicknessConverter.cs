/*
 * Turns an integer nesting level into a Thickness whose left side is the level times the
 * parameter's left, keeping the parameter's other sides. Example: level 3 with parameter (10, 2,
 * 0, 2) gives (30, 2, 0, 2).
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views;

[ValueConversion(typeof(int), typeof(Thickness))]
public class LevelThicknessConverter : IValueConverter
{
    #region IValueConverter Members

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var t = new Thickness();
        try
        {
            // A parameter that is not a boxed Thickness leaves every side at 0.
            t = (Thickness)parameter;
        }
        catch (Exception)
        {
        }
        try
        {
            return new Thickness(System.Convert.ToInt32(value) * t.Left, t.Top, t.Right, t.Bottom);
        }
        catch (Exception)
        {
            return 0d;
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }

    #endregion IValueConverter Members
}
