/*
 * One-way converter. Null and non-operator values become an empty string, and operators get the
 * same CaptionOf caption that PredicateQuestionChoice uses for condition entries. ConvertBack
 * throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    // Converts a predicate operator into its caption.
    public sealed class PredicateOperatorCaptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not PredicateOperator op)
            {
                return string.Empty;
            }

            return PredicateFilterControl.CaptionOf(op);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
