using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Converters
{
  public class ThicknessToStrokeThicknessConverter : IValueConverter
  {
    public static readonly ThicknessToStrokeThicknessConverter Default = new ThicknessToStrokeThicknessConverter();

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is Thickness)
      {
        var t = (Thickness)value;
        return (t.Left + t.Top + t.Right + t.Bottom)/4;
      }

      try
      {
        return System.Convert.ToDouble(value);
      }
      catch (Exception)
      {
        return 0d;
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      try
      {
        return new Thickness(System.Convert.ToDouble(value));
      }
      catch (Exception)
      {
        // A value that can't become a double yields a zero Thickness.
        return new Thickness();
      }
    }
  }
}
