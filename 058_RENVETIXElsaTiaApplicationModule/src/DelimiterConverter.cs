/*
 * Turns a CSVSeperatorType value into its localized display name for WPF bindings. Comma,
 * Semicolon and Tab each map to their own UI string. Any other enum value, a null value or a
 * non-enum value gets the Global__NN string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.SurveyImport
{
    public class DelimiterConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Starting from the fallback string means that input matching no case still returns
            // displayable text.
            var ret = UiStrings.Global__NN.UiString();
            if (value is CSVSeperatorType csvSeperatorType)
            {
                switch (csvSeperatorType)
                {
                    case CSVSeperatorType.Comma:
                        ret = UiStrings.DelimiterConverter__Comma.UiString();
                        break;
                    case CSVSeperatorType.Semicolon:
                        ret = UiStrings.DelimiterConverter__Semicolon.UiString();
                        break;
                    case CSVSeperatorType.Tab:
                        ret = UiStrings.DelimiterConverter__Tab.UiString();
                        break;
                }
            }
            return ret;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back is not supported, so any binding that uses this converter has to be
            // one-way.
            throw new NotSupportedException();
        }
    }
}
