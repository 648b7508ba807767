/*
 * Turns an object into its density count for bindings and sorting. Null, or anything that is not
 * ICodingFrequencies, yields 0. Convert and SortKey both go through GetDensity, so the shown value
 * and the sort order always agree.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Converters
{
  public class DensityConverter : IValueConverter
  {
    #region Methods

    public static int GetDensity(object value)
    {
      if (value == null || !(value is ICodingFrequencies))
      {
        return 0;
      }
      return (value as ICodingFrequencies).Density;
    }

    public static int SortKey(object value)
    {
      return GetDensity(value);
    }

    #endregion


    #region Implementation of IValueConverter

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return GetDensity(value); 
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // One-way only: a two-way binding that writes back through this converter throws here.
      throw new NotImplementedException();
    }

    #endregion
  }
}
