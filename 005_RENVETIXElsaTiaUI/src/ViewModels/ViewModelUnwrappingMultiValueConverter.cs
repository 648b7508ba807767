/*
 * Lets a multi-binding converter receive models instead of view models. Every incoming value is
 * first unwrapped by ViewModelToModelConverter.Default, and the resulting array is then passed to
 * InnerConverter. When no inner converter is set, the unwrapped array itself is the result.
 * Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.ViewModels
{
    public class ViewModelUnwrappingMultiValueConverter : IMultiValueConverter
    {
        public IMultiValueConverter? InnerConverter { get; set; }

        public ViewModelUnwrappingMultiValueConverter() { }

        public ViewModelUnwrappingMultiValueConverter(IMultiValueConverter innerConverter)
        {
            InnerConverter = innerConverter;
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (InnerConverter == null)
            {
                return ViewModelToModelConverter.Default.Convert(values, targetType, parameter, culture);
            }
            // ConvertWorker is used because it returns an object array, which is what the inner
            // converter expects; a null input stays null.
            return InnerConverter.Convert(ViewModelToModelConverter.Default.ConvertWorker(values, targetType, parameter, culture), targetType, parameter, culture);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
