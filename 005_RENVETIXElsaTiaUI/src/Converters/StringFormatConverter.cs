using System;
using System.Globalization;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Converters
{
  /// <summary>
  /// Formats the bound value with the converter parameter as the format string ("Close {0}").
  /// Without a parameter the value is passed on unchanged.
  /// </summary>
  public class StringFormatConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (parameter == null)
      {
        return value;
      }

      return string.Format(culture, parameter.ToString(), value);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return Binding.DoNothing;
    }
  }
}
