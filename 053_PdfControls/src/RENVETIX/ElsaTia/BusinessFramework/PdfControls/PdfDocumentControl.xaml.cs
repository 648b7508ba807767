/*
 * Lays out the pages of a native PDF document one below another on a canvas, scaled by a zoom
 * factor and separated by a scaled gap. Only the page elements that overlap the current viewport
 * render tiled bitmaps, drawn from one bitmap pool that every page shares. Setting Document closes
 * the previous document, rebuilds one element per page, arranges them, sizes the canvas and
 * enables the visible ones. A Viewport change repeats the visibility pass, and a ZoomFactor change
 * repeats the layout. Public conversion methods map points between canvas and page coordinates
 * using each element's canvas offset and the ratio of the current zoom to a requested zoom.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.UI;
using Point = RENVETIX.ElsaTia.Common.Geometry.Point;
using Size = RENVETIX.ElsaTia.Common.Geometry.Size;
using Rect = RENVETIX.ElsaTia.Common.Geometry.Rect;
using Matrix = RENVETIX.ElsaTia.Common.Geometry.Matrix;

namespace RENVETIX.ElsaTia.BusinessFramework.PdfControls
{
	/// <summary>
	/// Interaction logic for PdfDocumentControl.xaml
	/// </summary>
	public partial class PdfDocumentControl
	{
		/// <summary>
		/// Unscaled vertical gap between pages; layout multiplies it by ZoomFactor. It has no
		/// change callback, so a new value takes effect only at the next zoom or document change.
		/// </summary>
		public static readonly DependencyProperty PageGapProperty = DependencyProperty.Register(
			"PageGap",
			typeof(double),
			typeof(PdfDocumentControl),
			new PropertyMetadata(DefaultPageGap)
		);

		/// <summary>
		/// Defaults to 1. Its change callback lays the pages out again and marks the control for
		/// measure.
		/// </summary>
		public static readonly DependencyProperty ZoomFactorProperty = DependencyProperty.Register(
			"ZoomFactor",
			typeof(double),
			typeof(PdfDocumentControl),
			new FrameworkPropertyMetadata(
				1d, 
				FrameworkPropertyMetadataOptions.AffectsMeasure, 
				OnZoomFactorChanged)
		);

		/// <summary>
		/// Assigning a value runs OnDocumentChanged, which closes the previous document before
		/// building elements for the new one.
		/// </summary>
		public static readonly DependencyProperty DocumentProperty = DependencyProperty.Register(
			"Document",
			typeof(IPdfNativeDocument),
			typeof(PdfDocumentControl),
			new FrameworkPropertyMetadata(null,
				FrameworkPropertyMetadataOptions.AffectsMeasure,
				OnDocumentChanged)
		);

		public static readonly DependencyProperty FilenameProperty = DependencyProperty.Register(
			"Filename",
			typeof(string),
			typeof(PdfDocumentControl),
			new PropertyMetadata(null, OnFilenameChanged)
		);

		/// <summary>
		/// Visible region in canvas coordinates. The default is Rect.Empty, which
		/// EnableElementsInViewport ignores, so no page renders until a real viewport arrives.
		/// </summary>
		public static readonly DependencyProperty ViewportProperty = DependencyProperty.Register(
			"Viewport",
			typeof(Common.Geometry.Rect),
			typeof(PdfDocumentControl),
			new PropertyMetadata(Common.Geometry.Rect.Empty, OnViewportChanged)
		);
		
		public static readonly DependencyProperty PresentationModeProperty = DependencyProperty.Register(
			"PresentationMode",
			typeof (PagePresentationOption),
			typeof (PdfDocumentControl),
			new PropertyMetadata(PagePresentationOption.Continuous));

		public static readonly DependencyProperty ZoomModeProperty = DependencyProperty.Register(
			"ZoomMode",
			typeof (PageZoomOption),
			typeof (PdfDocumentControl),
			new PropertyMetadata(PageZoomOption.Zoom));

		private static double DefaultPageGap
		{
			get { return 10d; }
		}

		/// <summary>
		/// Shared by all page elements for their 512 by 512 tile bitmaps. It is created with the
		/// control's DPI at construction and updated in OnDpiChanged.
		/// </summary>
		private readonly UniformBitmapPool BitmapPool;
		private PdfPageRenderOption CurrentRenderOptions { get; set; }

		/// <summary>
		/// Canvas-sized bounding box of the layout: the widest page plus 4, and the summed page
		/// heights and scaled gaps plus 4. ArrangeElements and SetZoomFactor recompute it.
		/// </summary>
		private Rect DocumentArea = Common.Geometry.Rect.Empty;
		public ProjectUiSession Session { get; set; }

		public PdfDocumentControl()
		{
			CurrentRenderOptions = PdfPageRenderOption.Annot;
			var dpi = VisualTreeHelper.GetDpi(this);
			BitmapPool = new UniformBitmapPool(
				PixelFormats.Bgra32, 
				512, 
				512, 
				50,
				dpi.PixelsPerInchX,
				dpi.PixelsPerInchY);
			InitializeComponent();
		}

		public void InvalidateTiles()
		{
			foreach (var element in VisibleElements)
			{
				element.InvalidateVisual();
			}
		}

		/// <summary>
		/// The pool is updated before the visible elements rebuild their tiles, so the new tiles
		/// are allocated at the new DPI.
		/// </summary>
		protected override void OnDpiChanged(DpiScale oldDpi, DpiScale newDpi)
		{
			base.OnDpiChanged(oldDpi, newDpi);
			var dpi = VisualTreeHelper.GetDpi(this);
			BitmapPool.DpiChanged(dpi.PixelsPerInchX, dpi.PixelsPerInchY);
			foreach (var element in VisibleElements)
			{
				element.UpdateTiles();
			}
		}

		#region Properties
		public double ZoomFactor
		{
			get { return (double) GetValue(ZoomFactorProperty); }
			set { SetValue(ZoomFactorProperty, value); }
		}

		public double PageGap
		{
			get { return (double) GetValue(PageGapProperty); }
			set { SetValue(PageGapProperty, value); }
		}

		public PagePresentationOption PresentationMode
		{
			get { return (PagePresentationOption)GetValue(PresentationModeProperty); }
			set { SetValue(PresentationModeProperty, value); }
		}

		public PageZoomOption ZoomMode
		{
			get { return (PageZoomOption)GetValue(ZoomModeProperty); }
			set { SetValue(ZoomModeProperty, value); }
		}

		public IPdfNativeDocument Document
		{
			get { return (IPdfNativeDocument) GetValue(DocumentProperty); }
			set { SetValue(DocumentProperty, value); }
		}

		public CompactPdfDocumentWithLocations PdfDocumentWithLocations { get; set; }

		public string Filename
		{
			get { return (string) GetValue(FilenameProperty); }
			set { SetValue(FilenameProperty, value); }
		}

		public Common.Geometry.Rect Viewport
		{
			get { return (Common.Geometry.Rect) GetValue(ViewportProperty); }
			set { SetValue(ViewportProperty, value); }
		}

		public bool UpdateViewportOnZoom { get; set; }
		
		public enum PagePresentationOption
		{
			Continuous,
			Single
		}

		public enum PageZoomOption
		{
			Zoom,
			FitToPage,
			FitToWidth
		}
		#endregion

		#region Change event handlers
		private static void OnZoomFactorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var viewer = (PdfDocumentControl) d;
			var oldFactor = (double) e.OldValue;
			var newFactor = (double) e.NewValue;
			viewer.SetZoomFactor(oldFactor, newFactor);
		}

		private static void OnDocumentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var viewer = (PdfDocumentControl) d;
			var oldDocument = (IPdfNativeDocument) e.OldValue;
			var newDocument = (IPdfNativeDocument) e.NewValue;
			viewer.OnDocumentChanged(oldDocument, newDocument);
		}

		private static void OnFilenameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var viewer = (PdfDocumentControl) d;
		}

		private static void OnViewportChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var viewer = (PdfDocumentControl) d;
			var oldViewport = (Common.Geometry.Rect) e.OldValue;
			var newViewport = (Common.Geometry.Rect) e.NewValue;
			viewer.OnViewportChanged(oldViewport, newViewport);
		}
		#endregion

		private void OnViewportChanged(Common.Geometry.Rect oldViewport, Common.Geometry.Rect newViewport)
		{
			EnableElementsInViewport(newViewport);
		}

		#region public methods
		public Size GetDocumentExtent()
		{
			return DocumentArea.Size;
		}

		/// <summary>
		/// Differences of 0.0001 or less are skipped. Layout uses the ZoomFactor property rather
		/// than newFactor, so a direct call always lays out at the property's current value.
		/// Example: two 600x800 pages at zoom 1.5 with gap 10 give page one 900x1200 at top 0 and
		/// page two at top 1215, and DocumentArea becomes 904x2434. PdfDocumentWithLocations must
		/// be set whenever pages exist, because each page object is fetched from it again. The
		/// viewport is not re-applied here.
		/// </summary>
		public void SetZoomFactor(double oldFactor, double newFactor)
		{
			if (Math.Abs(oldFactor - newFactor) > 0.0001)
			{
				double top = 0;
				double maxWidth = 0;

				foreach (var viewerPage in Elements)
				{
					var zoom = ZoomFactor;
					var page = viewerPage.Page;
					var element = viewerPage; 
					element.Width = page.Width*zoom;
					element.Height = page.Height*zoom;
					Canvas.SetTop(element, top);
					Canvas.SetLeft(element, 0);
					viewerPage.PdfPage = PdfDocumentWithLocations.GetPage(viewerPage.PageNumber);
					viewerPage.CreateTiles(0, top);
					top += element.Height + PageGap*zoom;
					maxWidth = maxWidth.AtLeast(element.Width);
				}

				// The canvas is sized here directly, unlike ArrangeElements, whose caller sizes
				// it.
				DocumentArea = new Rect(new Size(maxWidth + 4, top + 4));
				PDFCanvas.Width = DocumentArea.Width;
				PDFCanvas.Height = DocumentArea.Height;
			}
		}

		/// <summary>
		/// Every element gets the option, so pages scrolled into view later also render with it.
		/// Only the currently visible elements rebuild their tiles right away.
		/// </summary>
		public void SetAnnotationVisibility(bool isVisible)
		{
			CurrentRenderOptions = isVisible 
				? PdfPageRenderOption.Annot 
				: PdfPageRenderOption.NoAnnot;

			foreach (var viewerElement in Elements)
			{
				viewerElement.CurrentRenderOptions = CurrentRenderOptions;
			}

			foreach (var viewerElement in VisibleElements)
			{
				viewerElement.UpdateTiles();
			}
		}

		/// <summary>
		/// One element per page, in the order GetPages returned them, matching the canvas children.
		/// GetReferenceElementAt relies on this top-to-bottom order.
		/// </summary>
		public readonly List<TilingPageElement> Elements = new List<TilingPageElement>();

		/// <summary>
		/// Gets the page number of a point located on the PDF viewer. If no page is
		/// there it returns 0
		/// </summary>
		public int GetPageNumber(Point canvasPoint, double zoomFactor)
		{
			var transform = Matrix.Identity;
			var zoom = ZoomFactor/zoomFactor;
			transform.Scale(zoom, zoom);
			var transformed = transform.Transform(canvasPoint);
			var element = GetReferenceElementAt(transformed);
			if (element == null)
			{
				return 0;
			}
			return element.PageNumber;
		}

		public int GetPageNumber(Point canvasPoint)
		{
			return GetPageNumber(canvasPoint, 1);
		}

		/// <summary>
		/// Converts a point located on the PDF viewer to the corresponding page point
		/// according to a specific zoom factor different than the current ZoomFactor of this control.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">Page does not exist.</exception>
		public Point CanvasToPage(Point canvasPoint, int pageNumber, double logicalZoomFactor)
		{
			// Looks up the page by PageNumber rather than by list index.
			var viewerPage = Elements.Find(e => e.PageNumber == pageNumber);
			if (viewerPage == null)
			{
				throw new ArgumentOutOfRangeException("pageNumber", "Page not found!".NlsNeutral());
			}
			// Combines the zoom ratio with the element's negated canvas offset so the point
			// becomes relative to the page element. DeviceToPage then maps it using the element's
			// full size as device bounds.
			var transform = Matrix.Identity;
			var zoom = ZoomFactor/logicalZoomFactor;
			transform.Scale(zoom, zoom);
			var element = viewerPage;
			transform.Translate(-Canvas.GetLeft(element), -Canvas.GetTop(element));
			var transformed = transform.Transform(canvasPoint);
			var devicePoint = viewerPage.DeviceToPage(new System.Windows.Rect(0, 0, element.Width, element.Height), Common.Geometry.PointConverter.Convert(transformed));
			return devicePoint;
		}

		/// <summary>
		/// Converts a point located on the page to a point in a PDF viewer
		/// according to a specific page zoom factor, by default this value is 1
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">Thrown when page does not exist in the document</exception>
		public Point PageToCanvas(Point pagePoint, int pageNumber)
		{
			return PageToCanvas(pagePoint, pageNumber, 1);
		}

		/// <summary>
		/// Converts a point located on the page to a point in a PDF viewer
		/// according to a specific page zoom factor, by default this value is 1
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">Thrown when page does not exist in the document</exception>
		public Point PageToCanvas(Point pagePoint, int pageNumber, double zoom)
		{
			var viewerPage = Elements.Find(e => e.PageNumber == pageNumber);
			if (viewerPage == null)
			{
				throw new ArgumentOutOfRangeException("pageNumber", "Page not found!".NlsNeutral());
			}
			var element = viewerPage;
			var bounds = new Rect(0, 0, element.Width, element.Height);
			// Yields a point relative to the element at the current zoom, before the canvas offset
			// and zoom conversion are applied.
			var devicePoint = viewerPage.PageToDevice(bounds, pagePoint);

			var transform = Matrix.Identity;
			// calculates the grade of zoom based on the current grade and the given one 
			var conversion = zoom/ZoomFactor;
			transform.Translate(Canvas.GetLeft(element), Canvas.GetTop(element));
			transform.Scale(conversion, conversion);

			return transform.Transform(devicePoint);
		}

		public void InvalidateVisualElements()
		{
			foreach (var element in VisibleElements)
			{
				element.InvalidateVisual();
			}
		}

		/// <summary>
		/// Converts a rectangle located on the page to a rectangle in a PDF viewer
		/// according to a specific page zoom factor, by default this value is 1
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">Thrown when page does not exist in the document</exception>
		public Rect PageToCanvas(Rect pageRect, int pageNumber, double zoom)
		{
			var topLeft = PageToCanvas(pageRect.TopLeft, pageNumber, zoom);
			var bottomRight = PageToCanvas(pageRect.BottomRight, pageNumber, zoom);
			return new Common.Geometry.Rect(topLeft, bottomRight);
		}

		/// <summary>
		/// Returns the page element's canvas bounds, expressed at the given zoom instead of the
		/// current ZoomFactor, by offsetting and scaling the element's local corners.
		/// </summary>
		public Rect GetLogicalPageRectangle(int pageNumber, double zoom)
		{
			var viewerPage = Elements.Find(e => e.PageNumber == pageNumber);
			if (viewerPage == null)
			{
				throw new ArgumentOutOfRangeException("pageNumber", "Page not found!".NlsNeutral());
			}
			var element = viewerPage;
			var transform = Matrix.Identity;
			var conversion = zoom/ZoomFactor;
			transform.Translate(Canvas.GetLeft(element), Canvas.GetTop(element));
			transform.Scale(conversion, conversion);
			var topLeft = transform.Transform(new Point(0,0));
			var bottomRight = transform.Transform(new Point(element.Width, element.Height));
			return new Rect(topLeft, bottomRight);
		}

		#endregion

		#region private methods

		public void LoadDocument(string filename)
		{
		}

		public bool IsDocumentLoaded()
		{
			return Document != null;
		}

		public void CloseDocument()
		{
			// With no document loaded it returns early, so Document is not set and no change
			// handling runs.
			if (!IsDocumentLoaded())
			{
				return;
			}
			// OnDocumentChanged closes the old document, clears the canvas, disables the elements
			// and clears the element lists.
			Document = null;
		}

		/// <summary>
		/// The order matters. DisableElements walks Elements, so it must run before Elements.Clear;
		/// otherwise the old elements would keep rendering. New elements take the current render
		/// options and Session, so Session must be assigned before Document.
		/// </summary>
		private void OnDocumentChanged(IPdfNativeDocument oldDocument, IPdfNativeDocument newDocument)
		{
			if(oldDocument != null)
			{
				oldDocument.Close();
			}
			PDFCanvas.Children.Clear();
			DisableElements();
			Elements.Clear();
			VisibleElements.Clear();
			if (newDocument == null)
			{
				return;
			}
			foreach (var page in newDocument.GetPages())
			{
				var element = new TilingPageElement(page, BitmapPool, CurrentRenderOptions, Session);
				Elements.Add(element);
				PDFCanvas.Children.Add(element);
			}
			ArrangeElements();
			// ArrangeElements computes DocumentArea but leaves the canvas size to this caller.
			PDFCanvas.Width = DocumentArea.Width;
			PDFCanvas.Height = DocumentArea.Height;
			var viewport = Viewport;
			if (!viewport.IsEmpty)
			{
				EnableElementsInViewport(viewport);
			}
			else
			{
				var firstElement = Elements.FirstOrDefault();
				
				if (firstElement != null)
				{
					// With no viewport yet, the first page's size becomes the viewport; its change
					// handler calls EnableElementsInViewport, which enables the visible elements.
					Viewport = new Rect(0, 0, firstElement.Width, firstElement.Height);
				}
			}
		}

		/// <summary>
		/// Stops bitmap rendering on every element and removes each one from the visible list.
		/// </summary>
		private void DisableElements()
		{
			foreach (var element in Elements)
			{
				element.DisableBitmapRendering();
				VisibleElements.Remove(element);
			}
		}

		/// <summary>
		/// The subset of Elements that overlaps the viewport, kept in the order elements became
		/// visible rather than page order. This is why GetVisibleReferenceElementAt sorts by top.
		/// </summary>
		private List<TilingPageElement> VisibleElements = new List<TilingPageElement>();

		/// <summary>
		/// returns the element located at given coordinates or null if no there is none.
		/// </summary>
		private TilingPageElement GetVisibleElement(double x, double y)
		{
			foreach (var viewerElement in VisibleElements)
			{
				var element = viewerElement;
				var top = Canvas.GetTop(element);
				var bottom = top + element.Height + PageGap * ZoomFactor;
				var left = Canvas.GetLeft(element) - 2;
				var right = left + element.Width + 2;
				if (x.IsBetween(left, right) &&
					y.IsBetween(top, bottom))
				{
					return viewerElement;
				}
			}
			return null;
		}

		/// <summary>
		/// Iterates over the viewer element collection to find which 
		/// are visible through current viewport.
		/// Disables rendering of the elements that are no longer visible.
		/// </summary>
		public void EnableElementsInViewport(Common.Geometry.Rect viewport)
		{
			if (viewport.IsEmpty)
			{
				return;
			}
			foreach (var element in Elements)
			{
				var top = Canvas.GetTop(element);
				var bottom = top + element.Height + PageGap * ZoomFactor;
				if(top.IsBetween(viewport.Top, viewport.Bottom) ||
					bottom.IsBetween(viewport.Top, viewport.Bottom) ||
					viewport.Top.IsBetween(top, bottom) ||
					viewport.Bottom.IsBetween(top, bottom))
				{
					if (!VisibleElements.Contains(element))
					{
						VisibleElements.Add(element);
					}
				}
				else
				{
					if (VisibleElements.Contains(element))
					{
						element.DisableBitmapRendering();
						VisibleElements.Remove(element);
					}
					
				}
			}
			foreach (var viewerElement in VisibleElements)
			{
				viewerElement.SetViewport(viewport);
			}
		}

		/// <summary>
		/// Same stacking as SetZoomFactor, but it does not refresh page objects or size the canvas.
		/// CreateTiles receives the element's canvas offset.
		/// </summary>
		private void ArrangeElements()
		{
			double top = 0;
			double maxWidth = 0;

			foreach (var viewerPage in Elements)
			{
				var zoom = ZoomFactor;
				var page = viewerPage.Page;
				var element = viewerPage; 
				element.Width = page.Width*zoom;
				element.Height = page.Height*zoom;
				Canvas.SetTop(element, top);
				Canvas.SetLeft(element, 0);
				viewerPage.CreateTiles(0, top);
				top += element.Height + PageGap*zoom;
				maxWidth = maxWidth.AtLeast(element.Width);
			}

			DocumentArea = new Rect(new Size(maxWidth + 4, top + 4));
		}

		/// <summary>
		/// Calculates which PDFViewerElement is in a given canvasPoint
		/// </summary>
		/// <returns>The element in the canvasPoint</returns>
		private TilingPageElement GetReferenceElementAt(Point canvasPoint)
		{
			if (Elements.Count == 0)
			{
				return null;
			}
			var element = GetVisibleReferenceElementAt(canvasPoint);
			if (element != null)
			{
				return element;
			}
			if (Elements.Count == 1)
			{
				return Elements[0];
			}

			double top = 0;
			for (var i = 1; i < Elements.Count; i++)
			{
				var pageElement = Elements[i];
				top = Canvas.GetTop(pageElement);
				if (canvasPoint.Y < top)
				{
					return Elements[i - 1];
				}
			}

			return Elements[Elements.Count - 1];
		}

		/// <summary>
		/// Calculates which PDFViewerElement is in a given canvasPoint
		/// </summary>
		/// <returns>The element in the canvasPoint</returns>
		private TilingPageElement GetVisibleReferenceElementAt(Point canvasPoint)
		{
			if (Elements.Count == 1)
			{
				return Elements[0];
			}

			foreach (var viewerElement in VisibleElements.OrderBy(e => Canvas.GetTop(e)))
			{
				var element = viewerElement;
				var top = Canvas.GetTop(element);
				if(canvasPoint.Y < top + element.Height + PageGap * ZoomFactor)
				{
					return viewerElement;
				}
			}
			return null;
		}

		#endregion

		protected override System.Windows.Size ArrangeOverride(System.Windows.Size arrangeBounds)
		{
			return base.ArrangeOverride(arrangeBounds);
		}
	}

	public class PdfElementVisualizer
	{
		/// <summary>
		/// Each rectangle is offset by the crop box origin (X subtracted, Y added) and then scaled.
		/// For example, X 110 with crop X 10 at zoom 2 becomes 200. Each rectangle is drawn as a
		/// 1-unit outline with no fill, and every PushOpacity is paired with a Pop to keep the
		/// drawing stack balanced.
		/// </summary>
		public static void Render(DrawingContext dc, Rect[] rects, double zoomFactor, Rect pageCropBox)
		{
			var scaledRects = new System.Windows.Rect[rects.Length];
			var i = 0;
			foreach (var rect in rects)
			{
				scaledRects[i] = new System.Windows.Rect(
					(rect.X - pageCropBox.X)*zoomFactor, 
					(rect.Y + pageCropBox.Y)*zoomFactor, 
					rect.Width*zoomFactor, 
					rect.Height*zoomFactor);
				i++;
			}

			foreach (var rect in scaledRects)
			{
				dc.PushOpacity(1.0);
				dc.DrawRectangle(null, new System.Windows.Media.Pen(Brushes.IndianRed, 1), rect);
				dc.Pop();
			}
		}
	}

	/// <summary>
	/// A pixel region of a page paired with its rendered bitmap. The region is fixed at
	/// construction, X, Y, Width and Height only read it, and the bitmap can be replaced.
	/// </summary>
	class Tile
	{
		public BitmapSource Bitmap { get; set; }

		public int X
		{
			get { return Region.X; }
		}

		public int Y
		{
			get { return Region.Y; }
		}

		public int Width
		{
			get { return Region.Width; }
		}

		public int Height
		{
			get { return Region.Height; }
		}

		public Int32Rect Region { get; }

		public Tile(int x, int y, int width, int height)
		{
			Region = new Int32Rect(x, y, width, height);
		}
	}
}
