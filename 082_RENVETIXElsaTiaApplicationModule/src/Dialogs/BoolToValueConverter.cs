using System;
using System.Globalization;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    /// <summary>
    /// Converts a boolean to one of two values given in markup: TrueValue for true, FalseValue for
    /// false or anything that is not a boolean. Converting back gives true for TrueValue.
    /// </summary>
    public class BoolToValueConverter<T> : IValueConverter
    {
        /// <summary>
        /// The value for true.
        /// </summary>
        public T TrueValue { get; set; }

        /// <summary>
        /// The value for false.
        /// </summary>
        public T FalseValue { get; set; }

        /// <inheritdoc />
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is bool b && b ? TrueValue : FalseValue;

        /// <inheritdoc />
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => value != null && value.Equals(TrueValue);
    }
}
