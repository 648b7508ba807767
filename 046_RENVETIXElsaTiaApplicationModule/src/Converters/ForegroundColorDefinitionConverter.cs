/*
 * Makes a SolidColorBrush for text from a ColorDefinition, passing the chosen color through
 * AppropriateForegroundColor. A null value gives null. Any other value that is not a
 * ColorDefinition gets the application's DefaultForegroundColor resource, or black when that
 * resource is missing.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ColorModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Converters
{
    public class ForegroundColorDefinitionConverter : IValueConverter
    {
        #region IValueConverter Methods

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return null;

            var defaultColor = Colors.Black;
            defaultColor.AppropriateForegroundColor();

            if (!(value is ColorDefinition))
            {
                // The resource must hold a Color, because it is unboxed directly.
                if (Application.Current.Resources.Contains("DefaultForegroundColor".NlsNeutral()))
                    defaultColor = (Color) Application.Current.Resources["DefaultForegroundColor".NlsNeutral()];

                return new SolidColorBrush(defaultColor.AppropriateForegroundColor());
            }

            var colorDefinition = (ColorDefinition) value;

            var theme = ColorThemeManager.Current.ColorTheme;

            // As in ColorDefinitionConverter, the Dark theme takes the definition's background
            // value instead of its foreground value.
            RgbColorValue colorValue = theme == ColorThemeOption.Dark ? colorDefinition.BackgroundColorValue : colorDefinition.ForgroundColorValue;

            // FromRgb fixes alpha at fully opaque.
            defaultColor = Color.FromRgb(colorValue.Red, colorValue.Green, colorValue.Blue);

            return new SolidColorBrush(defaultColor.AppropriateForegroundColor());
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
