/*
 * Turns a TextSearchConfiguration into a bool for enabling UI elements. The result is true only
 * for the Document, Project, Quotation and Memo classifications. Conversion runs one way only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using TextSearchConfiguration = RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery.TextSearchConfiguration;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public class EnableElementsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or any other type disables the elements instead of throwing.
            if(value is not TextSearchConfiguration textSearchConfiguration)
                return false;

            var enabled = false;
            // Any classification not listed here keeps enabled at false.
            switch(textSearchConfiguration.Classification)
            {
                case EntityTypeClassification.Document:
                case EntityTypeClassification.Project:
                case EntityTypeClassification.Quotation:
                case EntityTypeClassification.Memo:
                    enabled = true;
                    break;
            }
            return enabled;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
