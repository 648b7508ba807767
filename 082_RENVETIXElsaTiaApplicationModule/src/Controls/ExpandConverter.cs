/*
 * Turns an ExpansionType value into display text for WPF bindings, picking one UiStrings entry per
 * member and reading it through the UiString() extension. Any other input yields an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    public class ExpandConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Starts as an empty string so that null, a value of another type, or an ExpansionType
            // member without a case below all return empty text rather than null.
            var type = string.Empty;

            // The is test is false for null, so the cast below cannot throw on a null value.
            if (value is RENVETIX.ElsaTia.Model.Services.Text.ExpansionType)
            {
                // Each case picks its own numbered UiStrings key. The culture argument from the
                // binding plays no part, so the text is whatever UiString() gives for that key.
                switch ((RENVETIX.ElsaTia.Model.Services.Text.ExpansionType)value)
                {
                    case RENVETIX.ElsaTia.Model.Services.Text.ExpansionType.Default:
                        type = UiStrings.ExpandConverter__Convert__typeName
                            .UiString();
                        break;
                    case RENVETIX.ElsaTia.Model.Services.Text.ExpansionType.File:
                        type = UiStrings.ExpandConverter__Convert__typeName2
                            .UiString();
                        break;
                    case RENVETIX.ElsaTia.Model.Services.Text.ExpansionType.Document:
                        type = UiStrings.ExpandConverter__Convert__typeName3
                            .UiString();
                        break;
                    case RENVETIX.ElsaTia.Model.Services.Text.ExpansionType.Paragraph:
                        type = UiStrings.ExpandConverter__Convert__typeName4
                            .UiString();
                        break;
                    case RENVETIX.ElsaTia.Model.Services.Text.ExpansionType.Quotation:
                        type = UiStrings.ExpandConverter__Convert__typeName5
                            .UiString();
                        break;
                    case RENVETIX.ElsaTia.Model.Services.Text.ExpansionType.Sentence:
                        type = UiStrings.ExpandConverter__Convert__typeName6
                            .UiString();
                        break;
                }
            }

            // The result is always a string and never null, whatever targetType the binding asks
            // for.
            return type;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
