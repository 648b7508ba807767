using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using CommonStrings = RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Common;

/// <summary>
/// Names the kind of a document's medium for document lists: text, PDF, audio, video, image,
/// survey or geo document; anything else, or no medium, gets the last, general name.
/// </summary>
public static class DocumentMediaTypeConverter
{
    /// <summary>
    /// The name of the kind of the document's medium.
    /// </summary>
    public static string GetMediumType(Document document)
    {
        var mediaType = document?.Medium?.MediaType ?? MediaContentType.Unknown;
        if (mediaType == MediaContentType.PDF)
        {
            return CommonStrings.DocumentMediaTypeConverter__GetMediumType__media_type2;
        }

        if (mediaType.IsKindOfText())
        {
            return CommonStrings.DocumentMediaTypeConverter__GetMediumType__media_type;
        }

        switch (mediaType)
        {
            case MediaContentType.Audio:
                return CommonStrings.DocumentMediaTypeConverter__GetMediumType__media_type3;
            case MediaContentType.Video:
                return CommonStrings.DocumentMediaTypeConverter__GetMediumType__media_type4;
            case MediaContentType.Graphic:
                return CommonStrings.DocumentMediaTypeConverter__GetMediumType__media_type5;
            case MediaContentType.Survey:
                return CommonStrings.DocumentMediaTypeConverter__GetMediumType__media_type6;
            case MediaContentType.Geographic:
                return RENVETIX.ElsaTia.I18N.UiStrings.DocumentMediaTypeConverter__Geo;
            default:
                return CommonStrings.DocumentMediaTypeConverter__GetMediumType__media_type7;
        }
    }
}
