/*
 * When a project UI session is created, this runs the base setup and then registers
 * graphics-specific services under the base service types for opening, previewing and printing
 * documents.
 */
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics.Preview;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics.Service;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Preview;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics
{
	public class UiPlugin : UiPluginBase
	{
		/// <inheritdoc />
		public override void ProjectUiSessionCreated(ProjectUiSession session)
		{
			base.ProjectUiSessionCreated(session);

			session.RegisterService(typeof(UI.Services.OpenDocumentService), new OpenGraphicsDocumentService(session));

            session.RegisterService(typeof(DocumentPreviewProviderService), new GraphicsDocumentPreviewProviderService());
			// The print service gets this session.
			session.RegisterService(typeof(UI.Services.DocumentPrintService), new GraphicsDocumentPrintingService(session));
		}
	}
}
