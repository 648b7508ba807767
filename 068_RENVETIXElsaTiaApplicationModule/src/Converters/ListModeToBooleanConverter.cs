/*
 * Tells a binding whether a ListMode value matches the converter parameter, which may be one
 * ListMode or an array of them. A non-ListMode value or any other parameter type gives false.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Converters
{
  public class ListModeToBooleanConverter : IValueConverter
  {
    #region Implementation of IValueConverter

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (!(value is ListMode))
      {
        return false;
      }

      var state1 = (ListMode) value;
      if (parameter is ListMode)
      {
        return state1 == (ListMode) parameter;
      }

      // With an array parameter, the result is true if the mode appears anywhere in it.
      if (parameter is ListMode[])
      {
        return ((ListMode[]) parameter).Contains(state1);
      }

      return false;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }

    #endregion
  }
}
