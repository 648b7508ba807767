using RENVETIX.ElsaTia.BusinessFramework.Multimedia.AddDocuments;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Services.Documents;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia;

/// <summary>
/// Registers the audio- and video-specific services for every new project session: the accepted
/// file types, the add-documents steps (plain, Evernote and EndNote imports), thumbnails, the
/// extraction of video frames and the presentation information of new media.
/// </summary>
public class Plugin : BusinessPluginBase
{
    #region Overriden Methods

    public override void ProjectSessionCreated(ProjectSession session)
    {
        base.ProjectSessionCreated(session);

        session.RegisterService(
            registrationType: typeof(GetSupportedFileTypesService),
            service: new GetSupportedMultimediaFileTypesService(session: session));

        session.RegisterService(
            registrationType: typeof(GetPipelineStepsService),
            service: new GetMultimediaPipelineStepsService());

        session.RegisterService(
            registrationType: typeof(CreateMediaThumbnailService),
            service: new CreateAudioMediaThumbnailService(session: session));

        session.RegisterService(
            registrationType: typeof(CreateMediaThumbnailService),
            service: new CreateVideoMediaThumbnailService(session: session));

        session.RegisterService(
            registrationType: typeof(GetEvernoteImportPipelineStepsService),
            service: new GetMultimediaEvernotePipelineStepsService());

        session.RegisterService(
            registrationType: typeof(GetEndnoteImportPipelineStepsService),
            service: new GetMultimediaEndnotePipelineStepsService());

        session.RegisterService(
            registrationType: typeof(MediaContentExtractionQueryFormatsService),
            service: new VideoMediaContentExtractionQueryFormatsService(sesison: session));

        session.RegisterService(
            registrationType: typeof(MediaContentExtractionService),
            service: new VideoMediaContentExtractionService(sesison: session));

        session.RegisterService(
            registrationType: typeof(CreateAssociatedInformationService),
            service: new CreateMultimediaAssociatedInformationService(session: session));
    }

    #endregion
}
