/*
 * Decides from a TextSearchConfiguration whether search elements are enabled. The result is true
 * only for the Sources, Motives, Memos and Codes classifications. It is false for every other
 * classification and for any value that is not a TextSearchConfiguration.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Converters
{
  public class EnableElementsConverter : IValueConverter
  {
    #region Implementation of IValueConverter

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      var textSearchConfiguration = value as TextSearchConfiguration;
      if (textSearchConfiguration == null)
      {
        return false;
      }

      var result = false;
      // The four listed cases fall through to one branch. Because default disables, a new
      // classification that should enable elements needs its own case here.
      switch (textSearchConfiguration.Classification)
      {
        case EntityTypeClassification.Sources:
        case EntityTypeClassification.Motives:
        case EntityTypeClassification.Memos:
        case EntityTypeClassification.Codes:
          result = true;
          break;
        default:
          result = false;
          break;
      }

      return result;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }

    #endregion
  }
}
