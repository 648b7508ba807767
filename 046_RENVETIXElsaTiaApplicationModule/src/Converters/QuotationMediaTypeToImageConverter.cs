/*
 * Chooses a small icon image for a quotation from its MediaContentType and loads it through
 * IconLoader. Text-like types share the text quotation icon, and any type without a case gets the
 * generic quotation icon.
 */
using System;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Converters
{
    public class QuotationMediaTypeToImageConverter : IValueConverter
    {

        #region IValueConverter Methods

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value is unboxed directly, so null or any other type throws instead of falling
            // back to an icon.
            var mediaType = ((MediaContentType)value);
            var iconPath = "";

            switch (mediaType)
            {
                case MediaContentType.Memo:
                    iconPath = "/UI/Entities/TextQuotation".NlsNeutral();
                    break;

                case MediaContentType.Audio:
                    iconPath = "/UI/Entities/AudioQuotation".NlsNeutral();
                    break;

                case MediaContentType.Video:
                    iconPath = "/UI/Entities/VideoQuotation".NlsNeutral();
                    break;

                case MediaContentType.Image:
                    iconPath = "/UI/Entities/GraphicQuotation".NlsNeutral();
                    break;

                case MediaContentType.Geo:
                    iconPath = "/UI/Entities/GeoQuotation".NlsNeutral();
                    break;

                // Both unknown kinds, including the time-based one, reuse the text quotation icon
                // like Memo.
                case MediaContentType.UnknownTextType:
                    iconPath = "/UI/Entities/TextQuotation".NlsNeutral();
                    break;

                case MediaContentType.UnknownTimeBasedType:
                    iconPath = "/UI/Entities/TextQuotation".NlsNeutral();
                    break;

                // Covers any MediaContentType member not listed above.
                default:
                    iconPath = "/UI/Entities/GenericQuotation".NlsNeutral();
                    break;
            }

            // Only the small icon size is ever requested.
            return IconLoader.GetImageSource(Size.Small, iconPath);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
