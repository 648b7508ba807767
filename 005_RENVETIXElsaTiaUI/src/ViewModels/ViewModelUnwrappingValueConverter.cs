/*
 * Lets a single-value converter receive models instead of view models.
 * ViewModelToModelConverter.Default unwraps the value, or the view models inside a collection, and
 * the result is then passed to InnerConverter. When no inner converter is set, the unwrapped value
 * is returned as is. Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.ViewModels
{
    public class ViewModelUnwrappingValueConverter : IValueConverter
    {
        public IValueConverter? InnerConverter { get; set; }

        public ViewModelUnwrappingValueConverter() { }

        public ViewModelUnwrappingValueConverter(IValueConverter innerConverter)
        {
            InnerConverter = innerConverter;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (InnerConverter == null)
            {
                return ViewModelToModelConverter.Default.Convert(value, targetType, parameter, culture);
            }
            // The same target type, parameter and culture go to both steps.
            return InnerConverter.Convert(ViewModelToModelConverter.Default.Convert(value, targetType, parameter, culture), targetType, parameter, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
