using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Views
{
    /// <summary>
    /// Shows the text of a coefficient's inline (a run or span) where a plain text is bound.
    /// </summary>
    public sealed class InlineTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Inline inline ? new TextRange(inline.ContentStart, inline.ContentEnd).Text : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
