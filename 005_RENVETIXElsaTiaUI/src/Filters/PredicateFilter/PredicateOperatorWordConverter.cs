/*
 * One-way converter. Non-operator values become empty, and operators go to
 * PredicateSentence.WordFor. That method turns Unset into a prompt and throws for any operator
 * other than And, Or, ExactlyOne and Not.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    // Converts a PredicateOperator into its localized word.
    public sealed class PredicateOperatorWordConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not PredicateOperator op)
            {
                return string.Empty;
            }

            return PredicateSentence.WordFor(op);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
