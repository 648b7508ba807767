using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace RENVETIX.ElsaTia.UI.Controls.Converters
{
    /// <summary>
    ///     An implementation of IMultiValueConverter that allows multiple converters to combine together in
    ///     one binding.
    /// </summary>
    [ContentProperty("Converters")]
    public class MultiValueConverterGroup : List<IMultiValueConverter>, IMultiValueConverter
    {
        /// <summary>
        /// Converters are held in this field, not in the list the class inherits from, so items
        /// added through the List base are never run.
        /// </summary>
        private readonly List<IMultiValueConverter> _converters = new List<IMultiValueConverter>();

        /// <value>
        ///     The converters.
        /// </value>
        public List<IMultiValueConverter> Converters => _converters;

        /// <summary>
        ///     Passes the values through each converter in turn.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>The values returned by the last converter.</returns>
        public object Convert(object[] values, System.Type targetType, object parameter, CultureInfo culture)
        {
            // Order matters: each converter gets the previous one's result as its input array, so
            // every converter but the last must return object[].
            for (var i = 0; i < _converters.Count; i++)
            {
                // A converter other than the last returning a non-array throws InvalidCastException,
                // and one returning null hands null to the next.
                var result = _converters[i].Convert(values, targetType, parameter, culture);
                if (i == _converters.Count - 1)
                    return result;
                values = (object[])result;
            }
            // With no converters the input array itself is returned unchanged.
            return values;
        }

        /// <summary>
        ///     Converting back is not supported.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetTypes">The target types.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <exception cref="System.NotImplementedException"></exception>
        public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
