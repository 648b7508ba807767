/*
 * Picks the small icon for a document group import message: a failure icon for a ValidationError,
 * a warning icon for a ValidationWarning, and null, meaning no image, for anything else.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.DocumentGroups.Converters
{
  public class DocumentGroupImportErrorIconConverter : IValueConverter
  {
    #region Implementation of IValueConverter

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // ValidationError is tested first, so a value that is both types gets the failure icon.
      if (value is ValidationError)
      {
        return IconLoader.GetImageSource(Size.Small, "UI/Mics/Failure".NlsNeutral());
      }
      else if (value is ValidationWarning)
      {
        return IconLoader.GetImageSource(Size.Small, "UI/Mics/Warning".NlsNeutral());
      }
      return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }

    #endregion
  }
}
