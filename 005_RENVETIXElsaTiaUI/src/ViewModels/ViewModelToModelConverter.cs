/*
 * Unwraps view models back into models for WPF bindings. A single IModelViewModel becomes its
 * Model. An IEnumerable<object> becomes an array in which each view model is replaced by its model
 * and every other element is kept. Any other value passes through unchanged. The multi-value path
 * applies the same conversion to each value, and conversion back is not supported.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI.ViewModels
{
    public class ViewModelToModelConverter : IValueConverter, IMultiValueConverter
    {
        /// <summary>
        /// Shared instance that the unwrapping converters use.
        /// </summary>
        public static readonly ViewModelToModelConverter Default = new ViewModelToModelConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is IModelViewModel viewValue)
            {
                return viewValue.Model;
            }
            // only IEnumerable<T> source types are supported
            if (value is IEnumerable<object> source)
            {
                return source.Select(obj => (obj as IModelViewModel)?.Model ?? obj).ToArray();
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return ConvertWorker(values, targetType, parameter, culture);
        }

        /// <summary>
        /// A null array gives null; otherwise each element goes through the single-value Convert,
        /// so collections inside the array are unwrapped one level deep.
        /// </summary>
        internal object[]? ConvertWorker(object[]? values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null)
            {
                return null;
            }
            if (values == DependencyProperty.UnsetValue)
            {
                return values;
            }
            return values.Select(value => Convert(value, targetType, parameter, culture)).ToArray();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
