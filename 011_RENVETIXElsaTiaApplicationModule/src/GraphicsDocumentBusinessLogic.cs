/*
 * Adapts the standard document logic to graphics documents. Printing bundles the host's source,
 * session, services and dispatcher with the viewer's annotation groups into print parameters and
 * hands them to the print service. Hover effects on the overlay are switched on.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Documents;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics.Service;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Printing;
using RENVETIX.ElsaTia.UI.Services;
using static RENVETIX.ElsaTia.UI.ObserverCommand;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics
{
	public class GraphicsDocumentBusinessLogic : StandardDocumentBusinessLogic
	{
		public GraphicsDocumentBusinessLogic(DocumentViewerHost documentViewerHost) : base(documentViewerHost)
		{
		}

		protected override void PrintCommand_Executed(object sender, ExecuteEventArgs e)
		{
			// Printing does nothing unless the host exists and its viewer is a graphics viewer,
			// because the annotation groups come from that viewer.
			if (DocumentViewerHost?.DocumentViewer is not GraphicsDocumentViewer viewer)
			{
				return;
			}

			// An image has no paragraphs, so no paragraph numbers are printed.
			DocumentLayoutSettings printLayoutSettings = new(DocumentViewerHost, showParagraphNumbers: false);
			var parameters = new DocumentPrintService.Parameters
			{
				Source = DocumentViewerHost.Source,
				Session = DocumentViewerHost.Session,
				UiService = DocumentViewerHost.UiService,
				Dispatcher = DocumentViewerHost.Dispatcher,
				LayoutParameters = printLayoutSettings,
				AnnotationGroups = viewer.GetPrintAnnotationGroups()
			};

			DocumentPrintService.Execute(DocumentViewerHost.Session, parameters);
		}

		/// <summary>
		/// Always true for this document type.
		/// </summary>
		public override bool WantsHoverEffectOnOverlay => true;
	}
}
