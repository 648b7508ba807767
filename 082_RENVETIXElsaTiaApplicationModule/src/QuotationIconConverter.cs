/*
 * Selects the icon key for a quotation from three bound values in a fixed order: values[0] is a
 * MediaContentType, values[1] a Location and values[2] the commented flag. The media type picks
 * the icon family and the flag picks the _Commented variant. The location matters only for PDF
 * content, where a graphic region and a text range get different icons. Convert forwards to the
 * static GetImageName, and the input-check and default-case fallbacks return the shared
 * DefaultIconPath.
 */
using System;

using System.Windows;
using System.Windows.Data;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public class QuotationIconConverter : IMultiValueConverter
    {
        /// <summary>
        /// Key of the generic quotation icon, computed once in the static constructor. It is
        /// returned when the inputs cannot be used, or when the media type has no icon of its own
        /// and the quotation is not commented.
        /// </summary>
        public static readonly string DefaultIconPath;
        static QuotationIconConverter()
        {
            DefaultIconPath = StringExtensions.NlsNeutral("UI/Entities/GenericQuotation");
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return GetImageName(values);
        }

        public static string GetImageName(object[] values)
        {
            // Each slot is checked with "is", so a null in any slot returns the default icon. This
            // includes a null location for a non-PDF media type, even though that location would
            // never be read.
            if (values == null || values.Length < 3 || !(values[0] is MediaContentType) || !(values[1] is Location) || !(values[2] is bool))
            {
                return DefaultIconPath;
            }

            MediaContentType mediaContentType = (MediaContentType)values[0];
            Location location = (Location)values[1];
            bool commented = (bool)values[2];

            // Every case returns in both branches of its commented check, which lets the switch
            // compile without break statements.
            switch (mediaContentType)
            {
                case MediaContentType.Audio:
                    if (!commented)
                    {
                        return StringExtensions.NlsNeutral("UI/Entities/AudioQuotation");
                    }
                    else
                    {
                        return StringExtensions.NlsNeutral("UI/Entities/AudioQuotation_Commented");
                    }
                case MediaContentType.CameraCoordinates:
                    if (!commented)
                    {
                        return StringExtensions.NlsNeutral("UI/Entities/GeoQuotation");
                    }
                    else
                    {
                        return StringExtensions.NlsNeutral("UI/Entities/GeoQuotation_Commented");
                    }
                case MediaContentType.Image:
                    if (!commented)
                    {
                        return StringExtensions.NlsNeutral("UI/Entities/GraphicQuotation");
                    }
                    else
                    {
                        return StringExtensions.NlsNeutral("UI/Entities/GraphicQuotation_Commented");
                    }
                case MediaContentType.PDF:
                    // A PDF quotation on a graphic region uses the same graphic icons as an Image,
                    // and any other PDF location uses the text icons. For example, an
                    // IPDFGraphicLocation with commented true yields GraphicQuotation_Commented.
                    if (location is IPDFGraphicLocation)
                    {
                        if (!commented)
                        {
                            return StringExtensions.NlsNeutral("UI/Entities/GraphicQuotation");
                        }
                        else
                        {
                            return StringExtensions.NlsNeutral("UI/Entities/GraphicQuotation_Commented");
                        }
                    }
                    else
                    {
                        if (!commented)
                        {
                            return StringExtensions.NlsNeutral("UI/Entities/TextQuotation");
                        }
                        else
                        {
                            return StringExtensions.NlsNeutral("UI/Entities/TextQuotation_Commented");
                        }
                    }
                case MediaContentType.TEXT:
                    if (!commented)
                    {
                        return StringExtensions.NlsNeutral("UI/Entities/TextQuotation");
                    }
                    else
                    {
                        return StringExtensions.NlsNeutral("UI/Entities/TextQuotation_Commented");
                    }
                case MediaContentType.Video:
                    if (!commented)
                    {
                        return StringExtensions.NlsNeutral("UI/Entities/VideoQuotation");
                    }
                    else
                    {
                        return StringExtensions.NlsNeutral("UI/Entities/VideoQuotation_Commented");
                    }
                // Voice memos share the text quotation icons instead of having an icon family of
                // their own.
                case MediaContentType.VoiceMemo:
                    if (!commented)
                    {
                        return StringExtensions.NlsNeutral("UI/Entities/TextQuotation");
                    }
                    else
                    {
                        return StringExtensions.NlsNeutral("UI/Entities/TextQuotation_Commented");
                    }

                // Any media type not listed above gets the generic icon, with
                // GenericQuotation_Commented as its commented form.
                default:
                    if (!commented)
                    {
                        return DefaultIconPath;
                    }
                    else
                    {
                        return StringExtensions.NlsNeutral("UI/Entities/GenericQuotation_Commented");
                    }
            }
        }           

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
