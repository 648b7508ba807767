/*
 * Shows the image region of a PDF graphic location, or of a pair of co-occurring graphic
 * locations, inside a preview host. Each region is enlarged by a 4/3 factor and rendered at the
 * control's current DPI through the media extraction service. For a pair, the union of both
 * regions is rendered once and two half-transparent borders are positioned over it. The vertical
 * span of the second region is exposed so the host can align it.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.UI.Documents.Preview;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Preview;

public partial class PDFGraphicLocationPreviewControl : UserControl, ICoocurringPreviewVisual, IPreviewVisual
{
	/// <summary>
	/// Reported as zero for every display.
	/// </summary>
	double IPreviewVisual.VerticalLocationOffset => 0.0;

	double IPreviewVisual.LocationHeight => _LocationHeight;

	/// <summary>
	/// Both values are measured from the top of the union image in scaled units. Example: a union
	/// top of 100 and a co-occurring top and bottom of 130 and 200 scale to 133.33, 173.33 and
	/// 266.67. That gives an offset of 40, an end of 133.33 and a CoocLocationHeight of 93.33.
	/// </summary>
	public double VerticalCoocLocationOffset { get; private set; }

	public double VerticalCoocLocationEnd { get; private set; }

	public double CoocLocationHeight => VerticalCoocLocationEnd - VerticalCoocLocationOffset;

	private double _LocationHeight;

	public PDFGraphicLocationPreviewControl()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Clears only the image; the borders and co-occurrence offsets stay.
	/// </summary>
	void IPreviewVisual.Clear(IPreviewer previewer)
	{
		Image.Source = null;
	}

	/// <summary>
	/// Returns without change if the context, its document or its location is missing, and a
	/// co-occurring context takes the pair path instead. _LocationHeight changes only after a
	/// successful extraction.
	/// </summary>
	void IPreviewVisual.Display(IPreviewer previewer, LocationContext context, bool forceUpdate)
	{
		if (context == null || context.Document == null || context.Location == null)
		{
			return;
		}
		if (context.CooccurringContext != null)
		{
			DisplayCooccurrency(previewer, context);
			return;
		}
		Rect rect = (context.Location as IPDFGraphicLocation).ToRect();
		rect.Scale(1.3333333333333333, 1.3333333333333333);
		MediaContentExtractionImageFormat imageFormat = new MediaContentExtractionImageFormat(context.Document.Medium, context.Location, rect.Width, rect.Height);
		DpiScale dpi = VisualTreeHelper.GetDpi(this);
		imageFormat.DpiX = dpi.PixelsPerInchX;
		imageFormat.DpiY = dpi.PixelsPerInchY;
		MediaContentExtractionService.Parameters param = new MediaContentExtractionService.Parameters(imageFormat);
		MediaContentExtractionResult result = MediaContentExtractionService.Execute(previewer.Session, param).Result;
		if (result == null)
		{
			return;
		}
		Image.Source = result.Bitmap;
		_LocationHeight = rect.Height;
	}

	/// <summary>
	/// Wraps source and location in a LocationContext and reuses the context overload.
	/// </summary>
	void IPreviewVisual.Display(IPreviewer previewer, Source source, ILocation location, bool forceUpdate)
	{
		(this as IPreviewVisual).Display(previewer, new LocationContext(source, location), forceUpdate);
	}

	void IPreviewVisual.Dispose(IPreviewer previewer)
	{
	}

	/// <summary>
	/// Does nothing unless both locations are graphic locations. Border positions are offsets from
	/// the union's top-left corner, since the rendered image starts there; a null result leaves the
	/// image and borders as they were.
	/// </summary>
	public void DisplayCooccurrency(IPreviewer previewer, LocationContext context)
	{
		if (context?.Location is IPDFGraphicLocation graphicLocation && context?.CooccurringContext?.Location is IPDFGraphicLocation cooccurringGraphicLocation)
		{
			Rect cooccurringRect = cooccurringGraphicLocation.ToRect();
			Rect locationRect = graphicLocation.ToRect();
			PDFGraphicLocation unionLocation = graphicLocation.ToLibraryLocation().Merge(cooccurringGraphicLocation.ToLibraryLocation()) as PDFGraphicLocation;
			Rect unionRect = unionLocation.ToRect();
			locationRect.Scale(1.3333333333333333, 1.3333333333333333);
			cooccurringRect.Scale(1.3333333333333333, 1.3333333333333333);
			unionRect.Scale(1.3333333333333333, 1.3333333333333333);
			MediaContentExtractionImageFormat imageFormat = new MediaContentExtractionImageFormat(context.Document.Medium, unionLocation, unionRect.Width, unionRect.Height);
			DpiScale dpi = VisualTreeHelper.GetDpi(this);
			imageFormat.DpiX = dpi.PixelsPerInchX;
			imageFormat.DpiY = dpi.PixelsPerInchY;
			MediaContentExtractionService.Parameters param = new MediaContentExtractionService.Parameters(imageFormat);
			MediaContentExtractionResult result = MediaContentExtractionService.Execute(previewer.Session, param).Result;
			if (result != null)
			{
				Image.Source = result.Bitmap;
				_LocationHeight = locationRect.Height;
				double horizontal = cooccurringRect.Left - unionRect.Left;
				VerticalCoocLocationOffset = cooccurringRect.Top - unionRect.Top;
				VerticalCoocLocationEnd = cooccurringRect.Bottom - unionRect.Top;
				PART_Border1.Opacity = 0.5;
				PART_Border1.Width = locationRect.Width;
				PART_Border1.Height = locationRect.Height;
				PART_Border1.RenderTransform = new TranslateTransform(locationRect.Left - unionRect.Left, locationRect.Top - unionRect.Top);
				PART_Border2.Opacity = 0.5;
				PART_Border2.Width = cooccurringRect.Width;
				PART_Border2.Height = cooccurringRect.Height;
				PART_Border2.RenderTransform = new TranslateTransform(horizontal, VerticalCoocLocationOffset);
			}
		}
	}
}
