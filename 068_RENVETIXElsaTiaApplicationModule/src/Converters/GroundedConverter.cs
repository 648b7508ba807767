/*
 * Turns an object into its grounding count for bindings and sorting. Null, or anything that is not
 * ICodingFrequencies, yields 0. Convert and SortKey both go through GetGrounding, so displayed
 * values and sort order always agree.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Converters
{
  public class GroundedConverter : IValueConverter
  {
    #region Methods

    public static int GetGrounding(object value)
    {
      if (value == null || !(value is ICodingFrequencies))
      {
        return 0;
      }
      return (value as ICodingFrequencies).Grounding;
    }

    public static int SortKey(object value)
    {
      return GetGrounding(value);
    }

    #endregion


    #region Implementation of IValueConverter

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return GetGrounding(value);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // One-way only: writing a value back throws.
      throw new NotImplementedException();
    }

    #endregion
  }
}
