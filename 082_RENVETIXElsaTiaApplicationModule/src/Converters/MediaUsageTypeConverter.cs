/*
 * Turns a media usage kind into a localized label for one-way display in bindings.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Core.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Converters
{
    internal class MediaUsageTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var formatedText = string.Empty;
            // Any value that is not a MediaUsageType, null included, yields an empty string.
            if (value is MediaUsageType typeValue)
                switch (typeValue)
                {
                    // Recent-history entries get no label, and any enum value without a case also
                    // keeps the empty default.
                    case MediaUsageType.RECENTHISTORY:
                        formatedText = string.Empty;
                        break;
                    case MediaUsageType.DOCUMENT:
                        // The culture argument is not used; the text comes from the UI string
                        // table.
                        formatedText = (string)UiStrings.Global__Document.UiString();
                        break;
                    case MediaUsageType.TRANSCRIPT:
                        formatedText = (string)UiStrings.MultimediaDocumentViewRibbonTemplates__Transcript.UiString();
                        break;
                }
            else
                formatedText = string.Empty;

            return formatedText;
        }

        /// <summary>
        /// Only one-way bindings are supported; a write-back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
