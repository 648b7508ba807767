/*
 * Picks an icon resource path for a document from three bound values: its media content type,
 * whether it has comments and whether it is a transcript. The multi-binding Convert and the typed
 * overload both pass through GetImageName(object[]), which falls back to the generic icon when
 * values are missing or of the wrong type. Conversion runs one way only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public class DocIconConverter : IMultiValueConverter
    {
        public static readonly string DefaultIconPath = "UI/Entities/GenericDocument".NlsNeutral();
        
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            return GetImageName(values);
        }

        public static string GetImageName(object[] values)
        {
            // Values must come in the order type, hasComments, isTranscript. Fewer than three
            // values, or any value of the wrong type, such as an unset binding, gives the
            // uncommented generic icon even when the comment flag is true. Values past index 2 are
            // ignored.
            if(values==null || values.Length<3 || !(values[0] is MediaContentType) || !(values[1] is bool) || !(values[2] is bool))
            {
                return DefaultIconPath;
            }

            var t = (MediaContentType)values[0];
            var hasComments = (bool)values[1];
            var isTranscript = (bool)values[2];
            switch(t)
            {
                case MediaContentType.Video:
                    return hasComments ? "UI/Entities/VideoDocument_Commented".NlsNeutral() : "UI/Entities/VideoDocument".NlsNeutral();
                case MediaContentType.Survey:
                    return hasComments ? "UI/Entities/SurveyDocument_Commented".NlsNeutral() : "UI/Entities/SurveyDocument".NlsNeutral();
                case MediaContentType.Audio:
                    return hasComments ? "UI/Entities/AudioDocument_Commented".NlsNeutral() : "UI/Entities/AudioDocument".NlsNeutral();
                case MediaContentType.Text:
                    // isTranscript matters only for Text. For example, Text, true, true gives the
                    // commented transcript icon, and Text, false, false gives the plain text icon.
                    return hasComments ? isTranscript ? "UI/Entities/TranscriptDocument_Commented" : "UI/Entities/TextDocument_Commented".NlsNeutral() : isTranscript ? "UI/Entities/TranscriptDocument" : "UI/Entities/TextDocument".NlsNeutral();
                case MediaContentType.Image:
                    return hasComments ? "UI/Entities/GraphicDocument_Commented".NlsNeutral() : "UI/Entities/GraphicDocument".NlsNeutral();
                case MediaContentType.Geo:
                    return hasComments ? "UI/Entities/GeoDocument_Commented".NlsNeutral() : "UI/Entities/GeoDocument".NlsNeutral();
                case MediaContentType.Pdf:
                    return hasComments ? "UI/Entities/PDFDocument_Commented".NlsNeutral() : "UI/Entities/PDFDocument".NlsNeutral();
                default:
                    // Any enum value without its own case still gets the commented generic icon
                    // when hasComments is true.
                    return hasComments ? "UI/Entities/GenericDocument_Commented".NlsNeutral() : DefaultIconPath;
            }
        }

        /// <summary>
        /// The same icon as <see cref="GetImageName(object[])"/> for the given values; a media type
        /// of null gives the generic icon.
        /// </summary>
        public static string GetImageName(MediaContentType? mediaType, bool hasComments, bool isTranscript)
        {
            // A null mediaType boxes to null and fails the MediaContentType check, so the result
            // is DefaultIconPath whatever the flags are. A non-null value boxes as the plain enum
            // and reaches its case.
            return GetImageName(new object[] { mediaType, hasComments, isTranscript });
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
