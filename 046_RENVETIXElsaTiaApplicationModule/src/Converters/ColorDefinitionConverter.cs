/*
 * Turns a ColorDefinition into a WPF Color for binding. The converter parameter and the current
 * color theme decide whether its foreground or background value is used, and the Dark theme swaps
 * the two.
 */
using System.Windows.Data;
using System;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Converters
{
    [ValueConversion(typeof(ColorDefinition), typeof(Color))]
    public class ColorDefinitionConverter : IValueConverter
    {
        #region IValueConverter Methods

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return null;

            ColorConversionParameter colorConversionParm;

            // Any non-null value that is not a ColorDefinition makes this cast throw.
            var colorDefinition = (ColorDefinition) value;

            // A missing parameter, or one that is not a ColorConversionParameter, falls back to
            // Foreground; the failed unboxing cast is caught rather than thrown.
            if (parameter == null)
                colorConversionParm = ColorConversionParameter.Foreground;
            else
            {
                try
                {
                    colorConversionParm = (ColorConversionParameter) parameter;
                }
                catch (InvalidCastException)
                {
                    colorConversionParm = ColorConversionParameter.Foreground;
                }
            }

            var theme = ColorThemeManager.Current.ColorTheme;

            RgbColorValue colorValue;

            switch (colorConversionParm)
            {
                case ColorConversionParameter.Foreground:
                    // Example: in the Dark theme, Foreground returns the definition's background
                    // value and Background returns its foreground value.
                    colorValue = theme == ColorThemeOption.Dark ? colorDefinition.BackgroundColorValue : colorDefinition.ForgroundColorValue;
                    break;
                case ColorConversionParameter.Background:
                    colorValue = theme == ColorThemeOption.Dark ? colorDefinition.ForgroundColorValue : colorDefinition.BackgroundColorValue;
                    break;
                // Any other parameter value is treated like Background.
                default:
                    colorValue = theme == ColorThemeOption.Dark ? colorDefinition.ForgroundColorValue : colorDefinition.BackgroundColorValue;
                    break;
            }

            // Only the red, green and blue channels are copied, so the resulting color is fully
            // opaque.
            return Color.FromRgb(colorValue.Red, colorValue.Green, colorValue.Blue);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
