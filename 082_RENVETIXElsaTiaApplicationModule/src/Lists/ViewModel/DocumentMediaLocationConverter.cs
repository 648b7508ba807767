using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using Strings = RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Common;

/// <summary>
/// Tells where a document's content is kept, for document lists: inside the project, in the
/// library's document storage, or, for linked content, the path or address it points to. A
/// document without content is shown as missing.
/// </summary>
public static class DocumentMediaLocationConverter
{
    /// <summary>
    /// The place of the document's content.
    /// </summary>
    public static string Location(Document document)
    {
        var handle = document?.Medium?.CurrentContentHandle;
        if (handle == null)
        {
            return Strings.DocumentMediaLocationConverter__〳ParenOpen〵Missing〳ParenClose〵;
        }

        switch (handle.LocationType)
        {
            case MediaContentLocationType.Internal:
                return Strings.DocumentMediaLocationConverter__Internal;
            case MediaContentLocationType.Linked:
            case MediaContentLocationType.Shared:
            case MediaContentLocationType.Local:
                return string.IsNullOrEmpty(handle.ContentLocation)
                    ? Strings.DocumentMediaLocationConverter__〳ParenOpen〵Missing〳ParenClose〵
                    : handle.ContentLocation;
            default:
                return Strings.DocumentMediaLocationConverter__Library;
        }
    }
}
