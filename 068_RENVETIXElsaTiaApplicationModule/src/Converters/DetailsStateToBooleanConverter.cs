/*
 * Tells a binding whether a DetailsState value matches the converter parameter, which may be a
 * single DetailsState or an array of them. A value that is not a DetailsState, or a parameter of
 * any other type, gives false.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Converters
{
  public class DetailsStateToBooleanConverter : IValueConverter
  {
    #region Implementation of IValueConverter

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (!(value is DetailsState))
      {
        return false;
      }

      var state1 = (DetailsState) value;
      if (parameter is DetailsState)
      {
        return state1 == (DetailsState) parameter;
      }

      // An array parameter lets one binding be true for several states; for example, a two-element
      // array is true when the value equals either element.
      if (parameter is DetailsState[])
      {
        return ((DetailsState[]) parameter).Contains(state1);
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
