using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Preview;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Preview;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
	public class UiPlugin : UiPluginBase
	{
		/// <summary>
		/// Will be called after a new ProjectUiSession has been created for the specified 
		/// project model session. Allows plugins to extend the project session with new 
		/// functionality.
		/// </summary>
		/// <param name="session">The project UI session</param>
		/// <remarks>
		/// <para>This is the place, where plugins can <see cref="ProjectSession.RegisterService">register their own services</see>.
		/// Please refer to <see cref="ProjectSession.RegisterService">online documentation</see> for a suggested procedure to
		/// create and register services.
		/// </para>
		/// </remarks>
		public override void ProjectUiSessionCreated(ProjectUiSession session)
		{
			// The base registration runs first; these three calls then add the PDF open, preview
			// and print services to the session, one instance of each for this session.
			base.ProjectUiSessionCreated(session);


			session.RegisterService(typeof(OpenDocumentService), new OpenPDFDocumentService(session));
			session.RegisterService(typeof(DocumentPreviewProviderService), new PDFDocumentPreviewProviderService(session));
			session.RegisterService(typeof(DocumentPrintService), new PdfDocumentPrintingService(session));
		}
	}
}
