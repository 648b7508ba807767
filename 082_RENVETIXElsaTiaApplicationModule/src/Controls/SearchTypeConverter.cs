/*
 * Maps a SearchExpressionType value to display text for WPF bindings, choosing one UiStrings entry
 * per search kind and reading it through UiString(). Any other input yields an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    public class SearchTypeConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This is the result for null, for input that is not a SearchExpressionType and for
            // members not listed in the switch, so the binding gets empty text instead of null.
            string type = string.Empty;

            if (value is SearchExpressionType)
            {
                // The mapping is fixed per member: Text, Word, Expression and RegularExpression
                // each use their own numbered key. The targetType, parameter and culture arguments
                // are ignored.
                switch ((SearchExpressionType)value)
                {
                    case SearchExpressionType.Text:
                        type = UiStrings.SearchTypeConverter__Convert__typeName
                            .UiString();
                        break;
                    case SearchExpressionType.Word:
                        type = UiStrings.SearchTypeConverter__Convert__typeName2
                            .UiString();
                        break;
                    case SearchExpressionType.Expression:
                        type = UiStrings.SearchTypeConverter__Convert__typeName3
                            .UiString();
                        break;
                    case SearchExpressionType.RegularExpression:
                        type = UiStrings.SearchTypeConverter__Convert__typeName4
                            .UiString();
                        break;
                }
            }

            return type;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
