/*
 * Turns a ColorDefinition into an opaque SolidColorBrush built from its foreground RGB value, for
 * WPF bindings. TestColorConverter ignores its input and returns one fixed brush. Both converters
 * work one way only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    [ValueConversion(typeof(ColorDefinition), typeof(Color?))]
    public class ColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null source gives DependencyProperty.UnsetValue, so the binding uses its fallback
            // or default value rather than null.
            if (value == null)
            {
                return System.Windows.DependencyProperty.UnsetValue;
            }

            // Both direct casts throw if the value is not a ColorDefinition or its foreground
            // value is not an RgbColorValue. FromRgb sets alpha to 255.
            var data = (RENVETIX.ElsaTia.Common.RgbColorValue)((ColorDefinition)value).ForgroundColorValue;
            return new SolidColorBrush(Color.FromRgb(data.Red, data.Green, data.Blue));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    [ValueConversion(typeof(ColorDefinition), typeof(Color?))]
    public class TestColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return new SolidColorBrush(Colors.BlanchedAlmond);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
