/*
 * Declares which file extensions the multimedia add-documents flow accepts. It appends one
 * FileTypeInfo per extension to the parameters' list, each with a localized description and a
 * media content type. All audio entries share one description and all video entries share another,
 * each fetched once before its group.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.AddDocuments;

internal class GetSupportedMultimediaFileTypesService : GetSupportedFileTypesService
{
    public GetSupportedMultimediaFileTypesService(ProjectSession session)
        : base(session)
    {
    }

    /// <summary>
    /// Entries are only appended. Nothing here removes or deduplicates what the list already holds.
    /// </summary>
    protected override void InternalExecute(Parameters parameters)
    {
        UiString audioDocumentsDescription = UiStrings.GetSupportedMultimediaFileTypesService__Audio_Documents.UiString();
        // Extensions are given without a leading dot.
        parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "aac".NlsNeutral(), Description = audioDocumentsDescription, MediaContentType = MediaContentType.Audio });
        parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "m4a".NlsNeutral(), Description = audioDocumentsDescription, MediaContentType = MediaContentType.Audio });
        // mp4 is listed here as audio and again below as video. A lookup by extension alone can
        // therefore meet two entries with different MediaContentType values, and which one applies
        // depends on whoever reads the list.
        parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "mp4".NlsNeutral(), Description = audioDocumentsDescription, MediaContentType = MediaContentType.Audio });
        parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "mp3".NlsNeutral(), Description = audioDocumentsDescription, MediaContentType = MediaContentType.Audio });
        parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "wav".NlsNeutral(), Description = audioDocumentsDescription, MediaContentType = MediaContentType.Audio });
        parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "wma".NlsNeutral(), Description = audioDocumentsDescription, MediaContentType = MediaContentType.Audio });

        // As in the audio group, every video entry reuses this single description.
        UiString videoDocumentsDescription = UiStrings.GetSupportedMultimediaFileTypesService__Video_Documents.UiString();
        // 3gp, 3gp2, 3g2 and 3gpp are added as four separate entries, one per spelling.
        parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "3gp".NlsNeutral(), Description = videoDocumentsDescription, MediaContentType = MediaContentType.Video });
        parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "3gp2".NlsNeutral(), Description = videoDocumentsDescription, MediaContentType = MediaContentType.Video });
        parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "3g2".NlsNeutral(), Description = videoDocumentsDescription, MediaContentType = MediaContentType.Video });
        parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "3gpp".NlsNeutral(), Description = videoDocumentsDescription, MediaContentType = MediaContentType.Video });
        parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "asf".NlsNeutral(), Description = videoDocumentsDescription, MediaContentType = MediaContentType.Video });
        parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "avi".NlsNeutral(), Description = videoDocumentsDescription, MediaContentType = MediaContentType.Video });
        parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "m4v".NlsNeutral(), Description = videoDocumentsDescription, MediaContentType = MediaContentType.Video });
        parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "mov".NlsNeutral(), Description = videoDocumentsDescription, MediaContentType = MediaContentType.Video });
        // The second mp4 entry, this one with MediaContentType.Video (see the audio entry above).
        parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "mp4".NlsNeutral(), Description = videoDocumentsDescription, MediaContentType = MediaContentType.Video });
        parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "mp4v".NlsNeutral(), Description = videoDocumentsDescription, MediaContentType = MediaContentType.Video });
        // That makes eleven video extensions against six audio ones.
        parameters.FileTypes.Add(new FileTypeInfo { FileExtension = "wmv".NlsNeutral(), Description = videoDocumentsDescription, MediaContentType = MediaContentType.Video });
    }
}
