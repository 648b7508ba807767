using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics.Service;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Viewer;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics
{
	/// <summary>
	/// Shows the bitmap of an image document. Document coordinates are the pixels of the upright
	/// image; the host's scroll offset and zoom factor are applied as a transform, and graphic
	/// quotations are annotated by their bounding rectangles.
	/// </summary>
	public class GraphicsDocumentViewer : UserControl, IDocumentViewer, IPopoverInfo
	{
		#region Fields / Properties

		private readonly Image ImageControl;
		private readonly ScaleTransform ZoomTransform = new ScaleTransform(1, 1);
		private readonly TranslateTransform ScrollTransform = new TranslateTransform();
		private bool DocumentLoaded;

		/// <summary>
		/// Set only through SetDocumentViewerHost and null until then.
		/// </summary>
		public DocumentViewerHost DocumentViewerHost { get; private set; }

		/// <summary>
		/// The bitmap shown, null before a document is loaded or when its content cannot be decoded.
		/// </summary>
		public BitmapSource Bitmap { get; private set; }

		#endregion

		#region Dependency Properties

		/// <summary>
		/// Extent of the document view: the size of the bitmap at 100%.
		/// </summary>
		public Size DocumentExtent
		{
			get { return (Size)GetValue(DocumentExtentProperty); }
			private set { SetValue(DocumentExtentProperty, value); }
		}

		public static readonly DependencyProperty DocumentExtentProperty =
			DependencyProperty.Register(nameof(DocumentExtent),
				typeof(Size),
				typeof(GraphicsDocumentViewer),
				new PropertyMetadata(default(Size)));

		public GridLength DefaultWidth
		{
			get => (GridLength)GetValue(DefaultWidthProperty);
			set => SetValue(DefaultWidthProperty, value);
		}

		public static readonly DependencyProperty DefaultWidthProperty =
			DependencyProperty.Register(nameof(DefaultWidth),
				typeof(GridLength),
				typeof(GraphicsDocumentViewer),
				new PropertyMetadata(new GridLength(1, GridUnitType.Star)));

		#endregion

		public GraphicsDocumentViewer()
		{
			var transform = new TransformGroup();
			transform.Children.Add(ZoomTransform);
			transform.Children.Add(ScrollTransform);

			ImageControl = new Image
			{
				Stretch = Stretch.Fill,
				HorizontalAlignment = HorizontalAlignment.Left,
				VerticalAlignment = VerticalAlignment.Top,
				RenderTransform = transform,
			};
			RenderOptions.SetBitmapScalingMode(ImageControl, BitmapScalingMode.HighQuality);

			Content = new Canvas { ClipToBounds = true, Children = { ImageControl } };
		}

		#region INotifyPropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Every dependency property change is also raised as PropertyChanged under the property's
		/// registered name.
		/// </summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.Property.Name));
		}

		#endregion

		#region IDocumentViewer

		public event EventHandler<AnnotationBoundsChangedEventArgs> AnnotationBoundsChanged;

		public event EventHandler IsDocumentViewerReadyChanged;

		public bool IsDocumentViewerReady => true;

		public bool IsDocumentFullyLoaded => DocumentLoaded;

		public bool RestrictViewerHeight => false;

		public bool ShowDummyMarginGridSplitter => false;

		/// <summary>
		/// No border around the image.
		/// </summary>
		public Thickness DocumentPadding => new Thickness();

		public bool CanLoadDocument(Source source) => true;

		public bool CanUnloadDocument() => true;

		/// <summary>
		/// Reads the image of the source; a source whose content cannot be decoded shows nothing and
		/// has an empty extent.
		/// </summary>
		public void LoadDocument(Source source, IEnumerable<Layer> layers)
		{
			Bitmap = GraphicsBitmapLoader.Load(DocumentViewerHost?.Session, source);
			ImageControl.Source = Bitmap;
			if (Bitmap != null)
			{
				ImageControl.Width = Bitmap.PixelWidth;
				ImageControl.Height = Bitmap.PixelHeight;
				DocumentExtent = new Size(Bitmap.PixelWidth, Bitmap.PixelHeight);
			}
			else
			{
				DocumentExtent = default(Size);
			}

			DocumentLoaded = true;
			UpdateTransform();
			IsDocumentViewerReadyChanged?.Invoke(this, EventArgs.Empty);
			OnAnnotationBoundsChanged();
		}

		public void UnloadDocument(bool forceUnload)
		{
			DocumentLoaded = false;
			Bitmap = null;
			ImageControl.Source = null;
			DocumentExtent = default(Size);
		}

		/// <summary>
		/// A new medium of the shown document brings a new image, so it is read again.
		/// </summary>
		public void DocumentMediumChanged(Source source, Medium oldMedium, Medium newMedium)
		{
			LoadDocument(source, null);
		}

		public void DisplayLayers(IEnumerable<Layer> layers) { }

		/// <summary>
		/// The old host's events are unhooked before the swap, so a replaced host no longer moves
		/// the image.
		/// </summary>
		public void SetDocumentViewerHost(DocumentViewerHost host)
		{
			if (DocumentViewerHost != null)
			{
				DocumentViewerHost.ScrollOffsetChanged -= DocumentScrollOffsetChanged;
				DocumentViewerHost.ZoomFactorChanged -= DocumentZoomFactorChanged;
			}
			DocumentViewerHost = host;
			if (DocumentViewerHost != null)
			{
				DocumentViewerHost.ScrollOffsetChanged += DocumentScrollOffsetChanged;
				DocumentViewerHost.ZoomFactorChanged += DocumentZoomFactorChanged;
			}
			UpdateTransform();
		}

		/// <summary>
		/// Graphic locations are annotated by their bounding rectangle in image pixels; other
		/// locations have no bounds here.
		/// </summary>
		public AnnotationBounds GetAnnotationBounds(ILocation location, AnnotationRefreshAndLayoutContext context)
		{
			if (location is not IGraphicLocation graphicLocation || graphicLocation.BoundingRectangle is not { } rectangle)
			{
				return AnnotationBounds.Invalid;
			}

			var bounds = new Rect(rectangle.Left, rectangle.Top, rectangle.Width, rectangle.Height);
			if (bounds.IsInvalid())
			{
				return AnnotationBounds.Invalid;
			}

			return new AnnotationBounds(AnnotationBounds.AnnotationBoundsKind.Location, bounds);
		}

		/// <summary>
		/// Scrolls so that the location's rectangle is in view; a rectangle already fully visible
		/// leaves the view as it is.
		/// </summary>
		public void ShowLocation(ILocation location)
		{
			var scrollAndZoomManager = DocumentViewerHost?.ScrollAndZoomManager;
			if (scrollAndZoomManager == null || location is not IGraphicLocation graphicLocation || graphicLocation.BoundingRectangle is not { } rectangle)
			{
				return;
			}

			var bounds = new Rect(rectangle.Left, rectangle.Top, rectangle.Width, rectangle.Height);
			var viewport = new Rect(scrollAndZoomManager.HorizontalOffset, scrollAndZoomManager.VerticalOffset, scrollAndZoomManager.ViewportWidth, scrollAndZoomManager.ViewportHeight);
			if (viewport.Contains(bounds))
			{
				return;
			}

			// The rectangle is centered in the viewport where it fits, else its top left corner is
			// shown.
			var left = bounds.Width < viewport.Width ? bounds.Left - (viewport.Width - bounds.Width) / 2 : bounds.Left;
			var top = bounds.Height < viewport.Height ? bounds.Top - (viewport.Height - bounds.Height) / 2 : bounds.Top;
			scrollAndZoomManager.SetHorizontalOffset(Math.Max(0, left));
			scrollAndZoomManager.SetVerticalOffset(Math.Max(0, top));
		}

		#endregion

		#region IPopoverInfo

		/// <summary>
		/// Converts a rectangle from document coordinates to view coordinates (scroll offset, then
		/// zoom) and clips it to the rendered size of the control.
		/// </summary>
		FloatingPosition? IPopoverInfo.GetFloatingPositionForPopover(Size desiredSize, Rect relativeToRectangle)
		{
			if (DocumentViewerHost == null)
			{
				return null;
			}

			relativeToRectangle.Offset(-DocumentViewerHost.HorizontalScrollOffset, -DocumentViewerHost.VerticalScrollOffset);
			relativeToRectangle.Scale(DocumentViewerHost.ZoomFactor, DocumentViewerHost.ZoomFactor);
			relativeToRectangle.Intersect(new Rect(RenderSize));
			if (relativeToRectangle.IsEmpty)
			{
				return null;
			}
			return FloatingPosition.GetPositionForRelativeWindow(this, relativeToRectangle, desiredSize);
		}

		#endregion

		#region Event handlers

		private void DocumentScrollOffsetChanged(object sender, ScrollOffsetChangedEventArgs e)
		{
			UpdateTransform();
			OnAnnotationBoundsChanged();
		}

		private void DocumentZoomFactorChanged(object sender, ZoomFactorChangedEventArgs e)
		{
			UpdateTransform();
			OnAnnotationBoundsChanged();
		}

		#endregion

		#region Helper methods

		/// <summary>
		/// The image is scaled by the zoom factor and moved by the scroll offset, which the host keeps
		/// in document units.
		/// </summary>
		private void UpdateTransform()
		{
			var zoom = DocumentViewerHost?.ZoomFactor ?? 1.0;
			ZoomTransform.ScaleX = zoom;
			ZoomTransform.ScaleY = zoom;
			ScrollTransform.X = -(DocumentViewerHost?.HorizontalScrollOffset ?? 0) * zoom;
			ScrollTransform.Y = -(DocumentViewerHost?.VerticalScrollOffset ?? 0) * zoom;
		}

		private void OnAnnotationBoundsChanged()
		{
			AnnotationBoundsChanged?.Invoke(this, new AnnotationBoundsChangedEventArgs());
		}

		#endregion
	}
}
