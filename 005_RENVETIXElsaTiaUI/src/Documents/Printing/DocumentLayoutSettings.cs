using System.Printing;
using System.Windows;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.UI.Documents.Printing
{
	/// <summary>
	/// Defines printing layout parameters as derived from the settings of a <see cref="DocumentViewerHost"/>
	/// host.
	/// </summary>
	public class DocumentLayoutSettings : IDocumentPrintingLayoutParameters
	{
		public bool ShowMargin
		{
			get;
			protected set;
		}
		
		public bool ShowParagraphNumbers
		{
			get;
			protected set;
		}
		
		public bool ShowEntityIcons
		{
			get;
			protected set;
		}
		
		public bool ShowUserIcons
		{
			get;
			protected set;
		}

		/// <summary>
		/// The width of the document view on screen when printing started (device independent
		/// pixels, at <see cref="OriginalDocumentViewZoom"/>); null without a scrolling host.
		/// </summary>
		public DocumentUnitValue OriginalDocumentViewWidth
		{
			get;
			protected set;
		}

		/// <summary>
		/// The zoom factor of the document view when printing started.
		/// </summary>
		public double OriginalDocumentViewZoom
		{
			get;
			protected set;
		} = 1.0;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentLayoutSettings"/> class.
		/// </summary>
		/// <param name='host'>The host to derive the settings from.</param>
		/// <param name='showParagraphNumbers'>Whether to print paragraph numbers. This is local to the print command.</param>
		public DocumentLayoutSettings(DocumentViewerHost host,bool showParagraphNumbers)
		{
			// A missing host or margin counts as no margin.
			ShowMargin = host?.DocumentMargin?.ShowMargin == true;
			ShowParagraphNumbers = showParagraphNumbers;
			// Icon flags are true only when the provider's category is a FullAnnotationCategory
			// with the flag set; otherwise both are false.
			FullAnnotationCategory fullAnnotationCategory = host?.AnnotationManager?.AnnotationProvider?.FullAnnotationCategory as FullAnnotationCategory;
			ShowEntityIcons = fullAnnotationCategory?.ShowEntityIcons == true;
			ShowUserIcons = fullAnnotationCategory?.ShowUserIcons == true;
			if (host?.ScrollAndZoomManager != null)
			{
				OriginalDocumentViewWidth = DocumentUnitValue.For(host.ScrollAndZoomManager.ViewportWidth, Unit.Pixel);
				OriginalDocumentViewZoom = host.ZoomFactor;
			}
		}
	}
}
