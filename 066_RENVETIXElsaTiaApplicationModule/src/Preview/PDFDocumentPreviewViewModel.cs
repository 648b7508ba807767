/*
 * Holds the bindable state for previewing a PDF document, which is one of three things: a
 * first-page bitmap, an image cut from a graphic location, or the text behind a text location.
 * Update picks the mode from the location's type and sets HasImage and CanStretch for the view.
 * UpdateQuality later re-renders the page bitmap at a size closer to the displayed width. Page
 * bitmaps are cached per document Id, so returning to a document reuses its last rendered page.
 * Every extraction blocks on the service task, and SetDpi should run before rendering so images
 * use the screen's pixel density.
 */
using Fluent;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Preview;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Preview;

public class PDFDocumentPreviewViewModel : INotifyPropertyChanged, IDisposable
{
	/// <summary>
	/// Page bitmaps keyed by Document.Id. UpdatePageBitmap fills an entry at 500x500, and
	/// UpdateQuality overwrites it at 300, 600, 1000 or 2000, so an entry holds the most recent
	/// resolution.
	/// </summary>
	private Dictionary<Guid, BitmapSource> BitmapCache;

	/// <summary>
	/// Factor applied to both sides of a graphic location's rectangle before extraction; a 300 by
	/// 150 rectangle is requested as 400 by 200.
	/// </summary>
	private const double DpiScale = 1.3333333333333333;

	public ITextualContentIterator TextIterator { get; private set; }

	/// <summary>
	/// Stays 96 until SetDpi supplies the monitor's values; it is copied into every extraction
	/// format.
	/// </summary>
	private double DpiX = 96.0;

	private double DpiY = 96.0;

	/// <summary>
	/// Assigned only in the constructors; CollectionLists switches the model into list mode.
	/// </summary>
	private readonly DocumentPreviewProviderService.PreviewPreference PreviewPreference;

	protected void OnPropertyChanged(string propertyName)
	{
		this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}

	public ImageSource ImageSource
	{
		get
		{
			return _ImageSource;
		}
		set
		{
			bool isChanged = _ImageSource != value;
			_ImageSource = value;
			if (isChanged)
			{
				OnPropertyChanged("ImageSource");
			}
		}
	}

	public bool HasImage
	{
		get
		{
			return _HasImage;
		}
		set
		{
			bool isChanged = _HasImage != value;
			_HasImage = value;
			if (isChanged)
			{
				OnPropertyChanged("HasImage");
			}
		}
	}

	public bool CanStretch
	{
		get
		{
			return _CanStretch;
		}
		set
		{
			bool isChanged = _CanStretch != value;
			_CanStretch = value;
			if (isChanged)
			{
				OnPropertyChanged("CanStretch");
			}
		}
	}

	public string Text
	{
		get
		{
			return _Text;
		}
		set
		{
			bool isChanged = _Text != value;
			_Text = value;
			if (isChanged)
			{
				OnPropertyChanged("Text");
			}
		}
	}

	private int PageNumber
	{
		get
		{
			return _PageNumber;
		}
		set
		{
			bool isChanged = _PageNumber != value;
			_PageNumber = value;
			if (isChanged)
			{
				OnPropertyChanged("PageNumber");
			}
		}
	}

	private Document Document
	{
		get
		{
			return _Document;
		}
		set
		{
			bool isChanged = _Document != value;
			_Document = value;
			if (isChanged)
			{
				OnPropertyChanged("Document");
			}
		}
	}

	private ILocation Location
	{
		get
		{
			return _Location;
		}
		set
		{
			bool isChanged = _Location != value;
			_Location = value;
			if (isChanged)
			{
				OnPropertyChanged("Location");
			}
		}
	}

	public bool IsOptimizedForList
	{
		get
		{
			return _IsOptimizedForList;
		}
		set
		{
			bool isChanged = _IsOptimizedForList != value;
			_IsOptimizedForList = value;
			if (isChanged)
			{
				OnPropertyChanged("IsOptimizedForList");
			}
		}
	}

	/// <summary>
	/// Starts in page-image mode with stretching allowed and the standard preference; Session stays
	/// unset on this path.
	/// </summary>
	public PDFDocumentPreviewViewModel()
	{
		PageNumber = 1;
		HasImage = true;
		CanStretch = true;
		BitmapCache = new Dictionary<Guid, BitmapSource>();
		PreviewPreference = DocumentPreviewProviderService.PreviewPreference.Standard;
		IsOptimizedForList = false;
	}

	private readonly ProjectUiSession Session;
	private Document _Document;
	private ILocation _Location;
	private bool _IsOptimizedForList;

	public PDFDocumentPreviewViewModel(ProjectUiSession session, DocumentPreviewProviderService.PreviewPreference preference)
		: this()
	{
		Session = session;
		PreviewPreference = preference;
		// List previews are fixed-size thumbnails, so stretching is turned off and UpdateQuality
		// renders at 300 without comparing widths.
		if (PreviewPreference == DocumentPreviewProviderService.PreviewPreference.CollectionLists)
		{
			IsOptimizedForList = true;
			CanStretch = false;
		}
	}

	internal void SetDpi(DpiScale dpi)
	{
		DpiX = dpi.PixelsPerInchX;
		DpiY = dpi.PixelsPerInchY;
	}

	/// <summary>
	/// Re-renders the full-page bitmap when the displayed width falls in a different size band than
	/// the current bitmap. It applies only to page previews (no Location) whose image is a
	/// WriteableBitmap. Example: a bounds.Width of 450 with a 1000-pixel-wide bitmap matches the
	/// 301–600 band, so the page is re-rendered at 600. A bounds.Width of 1200 with a 1500-pixel
	/// bitmap returns without rendering.
	/// </summary>
	internal void UpdateQuality(Size bounds)
	{
		if (Location != null)
		{
			return;
		}
		WriteableBitmap writeableBitmap = ImageSource as WriteableBitmap;
		if (writeableBitmap == null)
		{
			return;
		}
		IPDFGraphicLocation firstPageLocation = new PDFGraphicLocation(1, RENVETIX.ElsaTia.Common.Geometry.Rect.Empty);
		MediaContentExtractionImageFormat mediaContentExtractionImageFormat = null;
		// List mode skips the band and tolerance checks and requests 300 on each call.
		if (IsOptimizedForList)
		{
			mediaContentExtractionImageFormat = new MediaContentExtractionImageFormat(Document.Medium, firstPageLocation, MediaContentExtractionScope.Page, 300.0, 300.0);
		}
		else
		{
			if (MathExtensions.IsBetween(bounds.Width, 0.0, 300.0) && writeableBitmap.PixelWidth > 300)
			{
				mediaContentExtractionImageFormat = new MediaContentExtractionImageFormat(Document.Medium, firstPageLocation, MediaContentExtractionScope.Page, 300.0, 300.0);
			}
			else if (MathExtensions.IsBetween(bounds.Width, 301.0, 600.0) && (writeableBitmap.PixelWidth > 600 || writeableBitmap.PixelWidth < 301))
			{
				mediaContentExtractionImageFormat = new MediaContentExtractionImageFormat(Document.Medium, firstPageLocation, MediaContentExtractionScope.Page, 600.0, 600.0);
			}
			else if (MathExtensions.IsBetween(bounds.Width, 601.0, 1000.0) && (writeableBitmap.PixelWidth > 1000 || writeableBitmap.PixelWidth < 601))
			{
				mediaContentExtractionImageFormat = new MediaContentExtractionImageFormat(Document.Medium, firstPageLocation, MediaContentExtractionScope.Page, 1000.0, 1000.0);
			}
			else
			{
				if (!(bounds.Width > 1000.0) || writeableBitmap.PixelWidth >= 1000)
				{
					return;
				}
				mediaContentExtractionImageFormat = new MediaContentExtractionImageFormat(Document.Medium, firstPageLocation, MediaContentExtractionScope.Page, 2000.0, 2000.0);
			}
			// Skips re-rendering when the current width is within 10 pixels of the target, for
			// example 995 against 1000.
			if (MathExtensions.Abs((double)writeableBitmap.PixelWidth - mediaContentExtractionImageFormat.Width) < 10.0)
			{
				return;
			}
		}
		mediaContentExtractionImageFormat.DpiX = DpiX;
		mediaContentExtractionImageFormat.DpiY = DpiY;
		MediaContentExtractionService.Parameters param = new MediaContentExtractionService.Parameters(mediaContentExtractionImageFormat);
		MediaContentExtractionResult result = MediaContentExtractionService.Execute(Session, param).Result;
		if (result == null)
		{
			return;
		}
		// Replacing the cache entry keeps later UpdatePageBitmap calls at this quality.
		BitmapCache[Document.Id] = result.Bitmap;
		ImageSource = BitmapCache[Document.Id];
	}

	internal void Update(LocationContext context)
	{
		Update(context.Document, context.Location);
	}

	/// <summary>
	/// A null document leaves all state unchanged. A null location selects the page preview, a text
	/// location shows its text without an image, and a graphic location shows the cropped image
	/// without stretching. For any other location type, Location keeps its previous value and the
	/// handler is reattached to it.
	/// </summary>
	internal void Update(Document document, ILocation location)
	{
		if (document == null)
		{
			return;
		}
		Document = document;
		if (location == null)
		{
			HasImage = true;
			CanStretch = !IsOptimizedForList;
			UpdatePageBitmap();
			return;
		}
		// The handler is detached from the old location first so that it no longer drives this
		// model after being replaced.
		if (Location != null)
		{
			Location.PropertyChanged -= Location_PropertyChanged;
		}
		if (location is IPDFTextLocation textLocation)
		{
			Location = location;
			Text = GetText(textLocation);
			HasImage = false;
		}
		else if (location is IPDFGraphicLocation)
		{
			Location = location;
			UpdateLocationBitmap();
			HasImage = true;
			CanStretch = false;
		}
		if (Location != null)
		{
			Location.PropertyChanged += Location_PropertyChanged;
		}
	}

	/// <summary>
	/// Refreshes the current location's text or image when the location reports a change, following
	/// the same branches as Update.
	/// </summary>
	private void Location_PropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		if (Location is IPDFTextLocation textLocation)
		{
			Text = GetText(textLocation);
			HasImage = false;
		}
		else if (Location is IPDFGraphicLocation)
		{
			UpdateLocationBitmap();
			HasImage = true;
			CanStretch = false;
		}
	}

	/// <summary>
	/// Drops only the image; Text, Location and the cache are kept.
	/// </summary>
	internal void Clear()
	{
		ImageSource = null;
		HasImage = true;
	}

	/// <summary>
	/// Both callers reach this only with a graphic Location. The requested size is its rectangle
	/// scaled by DpiScale, and a null result keeps the previous image.
	/// </summary>
	private void UpdateLocationBitmap()
	{
		Rect rect = (Location as IPDFGraphicLocation).ToRect();
		rect.Scale(DpiScale, DpiScale);
		MediaContentExtractionImageFormat mediaContentExtractionImageFormat = new MediaContentExtractionImageFormat(Document.Medium, Location, rect.Width, rect.Height);
		mediaContentExtractionImageFormat.DpiX = DpiX;
		mediaContentExtractionImageFormat.DpiY = DpiY;
		MediaContentExtractionService.Parameters param = new MediaContentExtractionService.Parameters(mediaContentExtractionImageFormat);
		MediaContentExtractionResult result = MediaContentExtractionService.Execute(Session, param).Result;
		if (result == null)
		{
			return;
		}
		ImageSource = result.Bitmap;
	}

	/// <summary>
	/// Renders page 1 at 500x500 only when the document has no cached bitmap; on a null result
	/// ImageSource is left unchanged.
	/// </summary>
	private void UpdatePageBitmap()
	{
		if (!BitmapCache.ContainsKey(Document.Id))
		{
			IPDFGraphicLocation location = new PDFGraphicLocation(1, RENVETIX.ElsaTia.Common.Geometry.Rect.Empty);
			MediaContentExtractionImageFormat mediaContentExtractionImageFormat = new MediaContentExtractionImageFormat(Document.Medium, location, MediaContentExtractionScope.Page, 500.0, 500.0);
			mediaContentExtractionImageFormat.DpiX = DpiX;
			mediaContentExtractionImageFormat.DpiY = DpiY;
			MediaContentExtractionService.Parameters param = new MediaContentExtractionService.Parameters(mediaContentExtractionImageFormat);
			MediaContentExtractionResult result = MediaContentExtractionService.Execute(Session, param).Result;
			if (result == null)
			{
				return;
			}
			BitmapCache[Document.Id] = result.Bitmap;
		}
		ImageSource = BitmapCache[Document.Id];
	}

	/// <summary>
	/// Keeps the iterator in TextIterator and reads all the text from the location to its end.
	/// </summary>
	private string GetText(IPDFTextLocation location)
	{
		TextIterator = TextualContentIteratorService.Execute(Session, new TextualContentIteratorService.Parameters(Document.Medium, location)).Result;
		return TextIterator.UpToEnd();
	}

	/// <summary>
	/// Runs once; later calls return immediately. Unhooking the location event stops the location
	/// from calling into a disposed model.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (disposedValue)
		{
			return;
		}
		if (disposing)
		{
			ImageSource = null;
			BitmapCache.Clear();
			TextIterator = null;
			if (Location != null)
			{
				Location.PropertyChanged -= Location_PropertyChanged;
			}
		}
		disposedValue = true;
	}

	private bool disposedValue;

	private System.Windows.Media.ImageSource _ImageSource;

	private bool _HasImage;

	private bool _CanStretch;

	private string _Text;

	private int _PageNumber;

	public event PropertyChangedEventHandler PropertyChanged;

	public void Dispose()
	{
		Dispose(disposing: true);
	}
}
