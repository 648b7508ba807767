/*
 * Connects the graphic-location preview control to the preview framework. It creates the control,
 * forwards clear, display and dispose calls through IPreviewVisual, and rates whether it should
 * handle a request.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.Preview;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Preview;

public class PDFGraphicLocationPreviewProvider : IDocumentPreviewProvider
{
	/// <summary>
	/// The visual is expected to be a control from CreateVisual, so it implements IPreviewVisual.
	/// </summary>
	public void Clear(IPreviewer previewer, Visual visual)
	{
		(visual as IPreviewVisual).Clear(previewer);
	}

	public Visual CreateVisual(IPreviewer previewer)
	{
		return new PDFGraphicLocationPreviewControl();
	}

	public void Display(IPreviewer previewer, Visual visual, Source source, ILocation location, bool forceUpdate)
	{
		(visual as IPreviewVisual).Display(previewer, source, location, forceUpdate);
	}

	public void Display(IPreviewer previewer, Visual visual, LocationContext context, bool forceUpdate)
	{
		(visual as IPreviewVisual).Display(previewer, context, forceUpdate);
	}

	public void DisposeVisual(IPreviewer previewer, Visual visual)
	{
		(visual as IPreviewVisual).Dispose(previewer);
	}

	/// <summary>
	/// Claims the request as ExtraSpecialized only when the source has a medium with a content
	/// handle, the medium is a PDF document and the location is a graphic location. Every other
	/// case returns RequestPreempted.
	/// </summary>
	public PreviewMerit GetMerit(IPreviewer previewer, Source source, ILocation location)
	{
		if (source == null)
		{
			return PreviewMerit.RequestPreempted;
		}
		if (source.Medium == null)
		{
			return PreviewMerit.RequestPreempted;
		}
		if (source.Medium.CurrentContentHandle == null)
		{
			return PreviewMerit.RequestPreempted;
		}
		if (source.Medium.MediaType != MediaContentType.PdfDocument)
		{
			return PreviewMerit.RequestPreempted;
		}
		if (location == null || !(location is IPDFGraphicLocation))
		{
			return PreviewMerit.RequestPreempted;
		}
		return PreviewMerit.ExtraSpecialized;
	}
}
