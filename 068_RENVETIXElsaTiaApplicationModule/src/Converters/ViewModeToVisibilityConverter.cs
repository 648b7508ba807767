/*
 * Shows an element only for the Network, River and Storyboard list modes. Every other mode, and
 * any value that is not a ListMode, gives Collapsed, so the element takes no layout space.
 */
using System;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Converters
{
  public class ViewModeToVisibilityConverter : IValueConverter
  {
    #region Implementation of IValueConverter

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (value is ListMode)
      {
        var mode = (ListMode) value;
        if (mode == ListMode.Network || mode == ListMode.River || mode == ListMode.Storyboard)
        {
          return Visibility.Visible;
        }
        return Visibility.Collapsed;
      }
      return Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
    {
      throw new NotImplementedException();
    }

    #endregion
  }
}
