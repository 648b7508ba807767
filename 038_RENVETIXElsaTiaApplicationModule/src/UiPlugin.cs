/*
 * Wires the transcript-import module into each new project UI session, after the base handler
 * runs. It registers service implementations for file import, supported file types, ribbon
 * extensions for text and multimedia viewers, transcript opening, and the transcript-association
 * state query.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport
{
  public class UiPlugin : UI.UiPluginBase
  {
    public override void ProjectUiSessionCreated( UI.ProjectUiSession session )
    {
      base.ProjectUiSessionCreated( session );
      session.RegisterService( typeof( UI.Services.DefaultImportTranscriptService ), new Services.ImportTranscriptService( session ) );
      session.RegisterService( typeof( Model.BusinessModel.Documents.Adding.Services.GetSupportedFileTypesService ), new Services.GetSupportedTranscriptFileTypesService( session ) );
      // The next line registers a second implementation under this same ribbon-extension service
      // type, one for each kind of viewer.
      session.RegisterService( typeof( UI.Services.DocumentViewerHostRibbonExtensionService ), new Services.TextDocumentViewerHostRibbonExtensionService() );
      session.RegisterService( typeof( UI.Services.DocumentViewerHostRibbonExtensionService ), new Services.MultimediaDocumentViewerHostRibbonExtensionService() );
      session.RegisterService( typeof( UI.Services.DefaultOpenTranscriptService ), new Services.OpenTranscriptService( session ) );
      // The query service is given its own state repository, built on the same session.
      session.RegisterService( typeof( Services.QueryTranscriptAssociationRepositoryService ), new Services.QueryTranscriptAssociationRepositoryService( new Services.TranscriptAssociationStateRepository( session ) ) );
    }
  }
}
