/*
 * A one-way WPF value converter that turns a RetrievalCategory value into the localized label
 * shown in the UI. Any other input yields an empty string.
 */
using RENVETIX.ElsaTia.I18N;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    public class RetrievalCategoryConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Empty string is the fallback, so null input, non-enum input and enum members not
            // listed below all display as blank rather than null.
            var valueAsString = string.Empty;
            // The type pattern check is false for null, so a null value never reaches the cast.
            if (value is RetrievalCategory)
                switch ((RetrievalCategory)value)
                {
                    case RetrievalCategory.Text:
                        valueAsString = UiStrings.Global__Text_Search.UiString();
                        break;
                    case RetrievalCategory.Regex:
                        valueAsString = UiStrings.Global__Regular_Expression_Search.UiString();
                        break;
                    // The ML category is shown with the named entity recognition label.
                    case RetrievalCategory.ML:
                        valueAsString = UiStrings.PDFDocumentToolbarTemplates__Named_Entity_Recognition_〳ParenOpen〵AI〳ParenClose〵.UiString();
                        break;
                    case RetrievalCategory.Sentiment:
                        valueAsString = UiStrings.PDFDocumentToolbarTemplates__Sentiment_Analysis_〳ParenOpen〵AI〳ParenClose〵.UiString();
                        break;
                    default:
                        break;
                }

            return valueAsString;
        }

        /// <summary>
        /// Converting back always throws, so any binding that uses this converter can only push
        /// values from source to target.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
