using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Converters
{
  /// <summary>
  /// Turns a <see cref="Size"/> into its height.
  /// </summary>
  public class SizeToHeightConverter : IValueConverter
  {
    public static readonly SizeToHeightConverter Current = new SizeToHeightConverter();

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Anything but a size gives a height of zero.
      return value is Size size ? size.Height : 0d;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return Binding.DoNothing;
    }
  }
}
