/*
 * Value converter that returns true only when the bound value and the converter parameter are both
 * Orientation values and are equal. Anything else gives false, including a null parameter or one
 * given as a string. Converting back is not supported and always throws.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals
{
    public class OrientationToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is Orientation)
            {
                Orientation orientationValue = (Orientation)value;
                if (parameter is Orientation)
                {
                    Orientation orientationParameter = (Orientation)parameter;
                    return orientationValue == orientationParameter;
                }
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
