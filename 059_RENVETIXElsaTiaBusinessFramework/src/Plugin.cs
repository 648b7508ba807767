/*
 * Registers graphics implementations of eight session services when a project session is created,
 * each under its base service type. They cover supported file types, the three pipeline step
 * providers, thumbnails, extraction format queries, content extraction and associated information.
 * The base call runs first, so the base plugin's own session setup is done before these
 * registrations. Among the services shown here, every one that reports a merit answers Uncapable
 * for media that are not graphics files.
 */
using RENVETIX.ElsaTia.BusinessFramework.Graphics.AddDocuments;
using RENVETIX.ElsaTia.BusinessFramework.Graphics.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Services.Documents;

namespace RENVETIX.ElsaTia.BusinessFramework.Graphics;

public class Plugin : BusinessPluginBase
{
    #region Overriden Methods

    public override void ProjectSessionCreated(ProjectSession session)
    {
        base.ProjectSessionCreated(session);

        session.RegisterService(
            registrationType: typeof(GetSupportedFileTypesService),
            service: new GetSupportedGraphicsFileTypesService(session: session));

        session.RegisterService(
            registrationType: typeof(GetPipelineStepsService),
            service: new RENVETIX.ElsaTia.BusinessFramework.Graphics.AddDocuments.GetGraphicsPipelineStepsService());

        session.RegisterService(
            registrationType: typeof(CreateMediaThumbnailService),
            service: new CreateGraphicMediaThumbnailService(session: session));

        session.RegisterService(
            registrationType: typeof(GetEvernoteImportPipelineStepsService),
            service: new GetGraphicsEvernotePipelineStepsService());

        session.RegisterService(
            registrationType: typeof(GetEndnoteImportPipelineStepsService),
            service: new GetGraphicsEndnotePipelineStepsService());

        // Both extraction services name their constructor parameter sesison, so the named
        // arguments here must keep that spelling.
        session.RegisterService(
            registrationType: typeof(MediaContentExtractionQueryFormatsService),
            service: new GraphicsMediaContentExtractionQueryFormatsService(sesison: session));

        session.RegisterService(
            registrationType: typeof(MediaContentExtractionService),
            service: new GraphicMediaContentExtractionService(sesison: session));

        session.RegisterService(
            registrationType: typeof(CreateAssociatedInformationService),
            service: new CreateGraphicsAssociatedInformationService(session: session));
    }

    #endregion

}
