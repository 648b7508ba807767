using RENVETIX.ElsaTia.Common;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.Internals
{
  /// <summary>
  /// ValueConverter for IsMaximized property in Window class be the WindowState of that window.
  /// </summary>
  public class WindowMaximizedToVisibilityConverter : IValueConverter
  {
    /// <summary>
    /// Method to convert values.
    /// </summary>
    /// <param name="value">The value that is produced by the binding source.</param>
    /// <param name="targetType">The type of the binding target property.</param>
    /// <param name="parameter">The converter parameter to use.</param>
    /// <param name="culture">The culture to use in the converter.</param>
    /// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Anything that is not a WindowState, including null, is treated as Normal.
      var state = value is WindowState windowState ? windowState : WindowState.Normal;

      // Without a parameter the element is visible only while the window is maximized.
      if (parameter == null)
      {
        return state == WindowState.Maximized ? Visibility.Visible : Visibility.Collapsed;
      }

      // "Inverse", "Not" or "!" flips the result, so the element shows only while the window is
      // not maximized.
      if (parameter.ToString() == "Inverse".NlsNeutral() || parameter.ToString() == "Not".NlsNeutral() || parameter.ToString() == "!".NlsNeutral())
      {
        return state == WindowState.Maximized ? Visibility.Collapsed : Visibility.Visible;
      }

      // Any other parameter collapses the element regardless of window state.
      return Visibility.Collapsed;
    }

    /// <summary>
    /// Converts a value.
    /// </summary>
    /// <param name="value">The value that is produced by the binding target.</param>
    /// <param name="targetType">The type to convert to.</param>
    /// <param name="parameter">The converter parameter to use.</param>
    /// <param name="culture">The culture to use in the converter.</param>
    /// <returns>A converted value. If the method returns null, the valid null value is used.</returns>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // One-way only; UnsetValue tells the binding no value is written back.
      return DependencyProperty.UnsetValue;
    }
  }
}
