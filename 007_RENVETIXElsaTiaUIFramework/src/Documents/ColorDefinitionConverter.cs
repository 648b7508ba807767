/*
 * Turns a ColorDefinition into a frozen SolidColorBrush for WPF bindings. It picks one of the
 * definition's two RGB values based on the binding parameter and the current colour theme. Before
 * the brush is built, the picked colour passes through the virtual AdjustColor with Coefficient.
 * Any other input yields DependencyProperty.UnsetValue, so the binding uses its fallback.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
  internal class ColorDefinitionConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is ColorDefinition colorDefinition is false)
      {
        return DependencyProperty.UnsetValue;
      }

      // A missing parameter, or one that is not a ColorValueLocationType, is treated as
      // Background.
      var locationBackground = 
        parameter is ColorValueLocationType locationParameter ? locationParameter : ColorValueLocationType.Background;

      var currentColorTheme = ColorThemeManager.Current.ColorTheme;

      RgbColorValue rgbColorValue;
      switch (locationBackground)
      {
        case ColorValueLocationType.Background:
          // For Background, the Light theme takes the definition's foreground value and every
          // other theme takes the background value. The default branch for other locations swaps
          // the two.
          rgbColorValue = currentColorTheme switch
          {
            ColorThemeOption.Light => colorDefinition.ForgroundColorValue,
            _ => colorDefinition.BackgroundColorValue
          };
          break;
        default:
          rgbColorValue = currentColorTheme switch
          {
            ColorThemeOption.Light => colorDefinition.BackgroundColorValue,
            _ => colorDefinition.ForgroundColorValue
          };
          break;
      }
      var brush = new SolidColorBrush(AdjustColor(Color.FromRgb(rgbColorValue.Red, rgbColorValue.Green, rgbColorValue.Blue), Coefficient));
      // Freezing makes the brush read-only, so it can be shared and used from other threads.
      brush.Freeze();
      return brush;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();

    /// <summary>
    /// Strength of the adjustment that <see cref="AdjustColor"/> applies; null leaves the colour as it is.
    /// </summary>
    public float? Coefficient { get; set; }

    /// <summary>
    /// Adjusts the picked colour before the brush is made; the base returns it unchanged.
    /// </summary>
    protected virtual Color AdjustColor(Color color, float? coefficient) => color;
  }
}
