/*
 * Passes values through unchanged in both binding directions, so null stays null; the target type,
 * parameter and culture are ignored.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Converters {
  public class VoidConverter : IValueConverter {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      if (value == null) {
        return null;
      }
      else {
        return value;
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      return value;
    }
  }
}
