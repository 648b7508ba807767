using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ToolBars;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics.Service
{
	/// <summary>
	/// Opens image documents in the <see cref="GraphicsDocumentViewer"/>.
	/// </summary>
	public class OpenGraphicsDocumentService : OpenDocumentService
	{
		public OpenGraphicsDocumentService(ProjectUiSession session) : base(session)
		{
		}

		protected override string MulticoreJitProfile => "GraphicsDocument".NlsNeutral();

		/// <summary>
		/// Claims image media only; a source without a medium is declined.
		/// </summary>
		protected override ServiceMerit InternalQueryMerit(Parameters parameters)
		{
			if (parameters.Source.Medium == null)
			{
				return ServiceMerit.Uncapable;
			}

			return parameters.Source.Medium.MediaType == MediaContentType.ImageBitmap ? new ServiceMerit(ServiceMerit.MeritEnum.High) : ServiceMerit.Uncapable;
		}

		protected override IDocumentViewer CreateDocumentViewer(Parameters parameters)
		{
			return new GraphicsDocumentViewer();
		}

		protected override DocumentBusinessLogic CreateDocumentBusinessLogic(DocumentViewerHost host, Parameters parameters)
		{
			return new GraphicsDocumentBusinessLogic(host);
		}

		protected override ToolbarTemplateCollection GetToolbarTemplates(DocumentViewerHost host)
		{
			return new GraphicsDocumentToolbarTemplates(host);
		}

		protected override ToolbarTrayCollection GetToolbarTrays()
		{
			return new GraphicsDocumenToolbarTrays();
		}

		protected override string GetSmallIconPath(Parameters parameters)
		{
			return "UI/Entities/GraphicDocument".NlsNeutral();
		}
	}
}
