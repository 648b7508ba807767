// Stand-in for the yFiles export, print and animation helpers (namespaces yWorks.Utils,
// yWorks.Rendering, yWorks.Printing, yWorks.Canvas, and the viewport animation of
// yWorks.Controls). Written from the desktop program's calls. Exports and prints draw the
// control's canvas objects into a plain WPF canvas, which WPF renders to a bitmap, an XPS
// document or the printer; animations jump to their end state.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using yWorks.Controls;
using yWorks.Geometry;

namespace yWorks.Controls
{
	/// <summary>Moves the view of a canvas so that it shows a rectangle.</summary>
	public class ViewportAnimation : yWorks.Geometry.IAnimation
	{
		private readonly CanvasControl canvas;
		private readonly RectD targetBounds;

		/// <summary>An animation of the canvas to the bounds.</summary>
		public ViewportAnimation(CanvasControl canvas, RectD targetBounds, TimeSpan preferredDuration)
		{
			this.canvas = canvas;
			this.targetBounds = targetBounds;
			PreferredDuration = preferredDuration;
		}

		/// <inheritdoc />
		public TimeSpan PreferredDuration { get; }

		/// <summary>The largest zoom the animation ends with.</summary>
		public double MaxZoom { get; set; } = double.PositiveInfinity;

		/// <summary>The space kept around the bounds, in view coordinates.</summary>
		public InsetsD ViewMargins { get; set; }

		/// <summary>The easing of the movement.</summary>
		public IEasingFunction Easing { get; set; }

		/// <inheritdoc />
		public void Initialize()
		{
		}

		/// <summary>Shows the end state: the bounds fill the view within the margins.</summary>
		public void Animate(double time)
		{
			if (canvas == null || targetBounds.IsEmpty || time < 1)
				return;
			var width = Math.Max(1, canvas.ActualWidth - ViewMargins.HorizontalInsets);
			var height = Math.Max(1, canvas.ActualHeight - ViewMargins.VerticalInsets);
			var zoom = Math.Min(width / Math.Max(targetBounds.Width, 1e-6), height / Math.Max(targetBounds.Height, 1e-6));
			canvas.ZoomTo(targetBounds.Center, Math.Min(zoom, MaxZoom));
		}

		/// <inheritdoc />
		public void CleanUp()
		{
		}
	}

	/// <summary>Draws a canvas control's content into a plain WPF element.</summary>
	internal static class CanvasSnapshot
	{
		/// <summary>The content within the world bounds at the zoom, on the background.</summary>
		public static FrameworkElement Create(CanvasControl control, RectD worldBounds, double zoom, Brush background, InsetsD margins)
		{
			var bounds = worldBounds.IsEmpty ? new RectD(0, 0, 1, 1) : worldBounds;
			var width = bounds.Width * zoom + margins.HorizontalInsets;
			var height = bounds.Height * zoom + margins.VerticalInsets;
			var content = new System.Windows.Controls.Canvas
			{
				Width = width,
				Height = height,
				Background = background,
				ClipToBounds = true
			};
			var surface = new System.Windows.Controls.Canvas
			{
				RenderTransform = new MatrixTransform(new Matrix(zoom, 0, 0, zoom, margins.Left - bounds.X * zoom, margins.Top - bounds.Y * zoom))
			};
			var context = new RenderContext(control, zoom, bounds);
			foreach (var visual in control.CollectVisuals(context))
				if (visual is UIElement element && VisualTreeHelper.GetParent(element) == null && LogicalTreeHelper.GetParent(element) == null)
					surface.Children.Add(element);
			content.Children.Add(surface);
			content.Measure(new Size(width, height));
			content.Arrange(new Rect(0, 0, width, height));
			content.UpdateLayout();
			return content;
		}
	}
}

namespace yWorks.Utils
{
	/// <summary>What part of the world is exported at what zoom.</summary>
	public class ExportConfig
	{
		/// <summary>A configuration of the world bounds at the zoom.</summary>
		public ExportConfig(RectD worldBounds, double zoom)
		{
			WorldBounds = worldBounds;
			Zoom = zoom;
		}

		/// <summary>The part of the world exported.</summary>
		public RectD WorldBounds { get; set; }

		/// <summary>The zoom of the export.</summary>
		public double Zoom { get; set; }

		/// <summary>The space around the exported part, in image units.</summary>
		public InsetsD Margins { get; set; }

		/// <summary>The zoom at which the larger side of the bounds is the given size.</summary>
		public double CalculateZoom(double size)
		{
			var larger = Math.Max(WorldBounds.Width, WorldBounds.Height);
			return larger > 0 ? size / larger : 1;
		}
	}

	/// <summary>The exported part of a diagram: its content rectangle at zoom 1.</summary>
	public class DiagramExportingSize : ExportConfig
	{
		/// <summary>A configuration of the content rectangle at zoom 1.</summary>
		public DiagramExportingSize(RectD contentRect) : base(contentRect, 1)
		{
		}
	}

	/// <summary>Writes a canvas control's content as an image.</summary>
	public class PixelImageExporter
	{
		/// <summary>An exporter of the configuration.</summary>
		public PixelImageExporter(ExportConfig config)
		{
			Config = config;
		}

		/// <summary>What is exported.</summary>
		public ExportConfig Config { get; }

		/// <summary>The background of the image.</summary>
		public Brush Background { get; set; } = Brushes.White;

		/// <summary>How edges of shapes are drawn.</summary>
		public EdgeMode EdgeMode { get; set; } = EdgeMode.Unspecified;

		/// <summary>The image format (image/png, image/jpg, image/gif, image/tif, image/bmp).</summary>
		public string MimeType { get; set; } = "image/png";

		/// <summary>Sets the background.</summary>
		public void SetBackground(Brush brush) => Background = brush;

		/// <summary>Writes the image of the control's content to the stream.</summary>
		public void Export(CanvasControl control, Stream stream)
		{
			var element = CanvasSnapshot.Create(control, Config.WorldBounds, Config.Zoom, Background, Config.Margins);
			RenderOptions.SetEdgeMode(element, EdgeMode);
			var bitmap = new RenderTargetBitmap(Math.Max(1, (int)Math.Ceiling(element.Width)), Math.Max(1, (int)Math.Ceiling(element.Height)), 96, 96, PixelFormats.Pbgra32);
			bitmap.Render(element);
			var encoder = CreateEncoder(MimeType);
			encoder.Frames.Add(BitmapFrame.Create(bitmap));
			encoder.Save(stream);
		}

		private static BitmapEncoder CreateEncoder(string mimeType)
		{
			switch ((mimeType ?? string.Empty).ToLowerInvariant())
			{
				case "image/jpg":
				case "image/jpeg":
					return new JpegBitmapEncoder();
				case "image/gif":
					return new GifBitmapEncoder();
				case "image/tif":
				case "image/tiff":
					return new TiffBitmapEncoder();
				case "image/bmp":
					return new BmpBitmapEncoder();
				default:
					return new PngBitmapEncoder();
			}
		}
	}

	/// <summary>Writes a canvas control's content as an image (the same as <see cref="PixelImageExporter"/>).</summary>
	public class CanvasExporter : PixelImageExporter
	{
		/// <summary>An exporter of the configuration.</summary>
		public CanvasExporter(ExportConfig config) : base(config)
		{
		}

		/// <summary>The background of the image.</summary>
		public Brush BackgroundBrush
		{
			get => Background;
			set => Background = value;
		}

		/// <summary>The image format (the same as <see cref="PixelImageExporter.MimeType"/>).</summary>
		public string ImageFormat
		{
			get => MimeType;
			set => MimeType = value;
		}
	}

	/// <summary>Writes a canvas control's content as an XPS document of one page.</summary>
	public class XpsExporter
	{
		/// <summary>An exporter of the configuration.</summary>
		public XpsExporter(ExportConfig config)
		{
			Config = config;
		}

		/// <summary>What is exported.</summary>
		public ExportConfig Config { get; }

		/// <summary>The background of the page.</summary>
		public Brush Background { get; set; } = Brushes.White;

		/// <summary>Sets the background.</summary>
		public void SetBackground(Brush brush) => Background = brush;

		/// <summary>Sets the background.</summary>
		public void SetBackgroundBrush(Brush brush) => Background = brush;

		/// <summary>Writes the XPS document of the control's content to the stream.</summary>
		public void Export(CanvasControl control, Stream stream)
		{
			var element = CanvasSnapshot.Create(control, Config.WorldBounds, Config.Zoom, Background, Config.Margins);
			using (var package = Package.Open(stream, FileMode.Create, FileAccess.ReadWrite))
			using (var document = new XpsDocument(package))
			{
				var writer = XpsDocument.CreateXpsDocumentWriter(document);
				writer.Write(element);
			}
		}
	}
}

namespace yWorks.Rendering
{
	/// <summary>Prints a canvas control's content on one page, scaled to the page as set.</summary>
	public class CanvasPrintDocument
	{
		private RectD contentRect = RectD.Empty;

		/// <summary>A document of the canvas.</summary>
		public CanvasPrintDocument(CanvasControl canvas)
		{
			Canvas = canvas;
		}

		/// <summary>The canvas printed.</summary>
		public CanvasControl Canvas { get; private set; }

		/// <summary>The zoom of the printout.</summary>
		public double ZoomLevel { get; set; } = 1;

		/// <summary>Whether the content is centred on the page.</summary>
		public bool CenterContent { get; set; }

		/// <summary>Whether the content is scaled to the page.</summary>
		public bool ScaleToPage { get; set; }

		/// <summary>Whether the width is fitted to the page.</summary>
		public bool FitHorizontally { get; set; }

		/// <summary>Whether the height is fitted to the page.</summary>
		public bool FitVertically { get; set; }

		/// <summary>Takes the canvas to print from.</summary>
		public void CreateVisual(CanvasControl canvas)
		{
			Canvas = canvas;
		}

		/// <summary>The part of the world printed.</summary>
		public void SetContentRect(RectD rect)
		{
			contentRect = rect;
		}

		/// <summary>The page of the content, with the margins.</summary>
		protected virtual FixedPage CreateFixedPage(int page, PageImageableArea imageableArea, InsetsD margins, PageMediaSize mediaSize)
		{
			var pageWidth = mediaSize?.Width ?? 816;
			var pageHeight = mediaSize?.Height ?? 1056;
			var areaWidth = (imageableArea?.ExtentWidth ?? pageWidth) - margins.HorizontalInsets;
			var areaHeight = (imageableArea?.ExtentHeight ?? pageHeight) - margins.VerticalInsets;
			var bounds = contentRect.IsEmpty ? Canvas?.ContentRect ?? RectD.Empty : contentRect;
			var zoom = ZoomLevel;
			if (ScaleToPage && !bounds.IsEmpty)
			{
				var zx = FitHorizontally ? areaWidth / Math.Max(bounds.Width, 1e-6) : double.PositiveInfinity;
				var zy = FitVertically ? areaHeight / Math.Max(bounds.Height, 1e-6) : double.PositiveInfinity;
				var fit = Math.Min(zx, zy);
				if (!double.IsInfinity(fit))
					zoom = fit;
			}
			var element = CanvasSnapshot.Create(Canvas, bounds, zoom, null, InsetsD.Empty);
			var left = (imageableArea?.OriginWidth ?? 0) + margins.Left;
			var top = (imageableArea?.OriginHeight ?? 0) + margins.Top;
			if (CenterContent)
			{
				left += Math.Max(0, (areaWidth - element.Width) / 2);
				top += Math.Max(0, (areaHeight - element.Height) / 2);
			}
			FixedPage.SetLeft(element, left);
			FixedPage.SetTop(element, top);
			var fixedPage = new FixedPage { Width = pageWidth, Height = pageHeight };
			fixedPage.Children.Add(element);
			return fixedPage;
		}

		/// <summary>Prints the content through the dialog's printer, under the description.</summary>
		public void Print(PrintDialog printDialog, bool showDialog, bool selectPages, InsetsD margins, string description)
		{
			if (showDialog && printDialog.ShowDialog() != true)
				return;
			var ticket = printDialog.PrintTicket;
			var capabilities = printDialog.PrintQueue?.GetPrintCapabilities(ticket);
			var page = CreateFixedPage(0, capabilities?.PageImageableArea, margins, ticket?.PageMediaSize);
			var document = new FixedDocument();
			var content = new PageContent();
			((System.Windows.Markup.IAddChild)content).AddChild(page);
			document.Pages.Add(content);
			printDialog.PrintDocument(document.DocumentPaginator, description);
		}
	}
}

namespace yWorks.Printing
{
	/// <summary>Prints a graph control's content, shrunk to the page when it is larger.</summary>
	public class TiledPrintDocument
	{
		private yWorks.Rendering.CanvasPrintDocument document;

		/// <summary>A document of the control.</summary>
		public TiledPrintDocument(GraphControl control)
		{
			document = new yWorks.Rendering.CanvasPrintDocument(control);
		}

		/// <summary>The scale of the printout.</summary>
		public double PageScale { get; set; } = 1;

		/// <summary>Whether content larger than a page is shrunk to fit.</summary>
		public bool ShrinkToFit { get; set; }

		/// <summary>Whether content is spread over several pages.</summary>
		public bool WrapPages { get; set; }

		/// <summary>Whether empty bounds are grown.</summary>
		public bool IncreaseEmptyExportBounds { get; set; }

		/// <summary>Whether the bounds are grown to whole pages.</summary>
		public bool IncreaseBoundsForNiceSeparationOfPages { get; set; }

		/// <summary>The part of the world printed.</summary>
		public RectD Bounds { get; set; } = RectD.Empty;

		/// <summary>Takes the control to print from.</summary>
		public void SetContent(GraphControl control)
		{
			document = new yWorks.Rendering.CanvasPrintDocument(control);
		}

		/// <summary>Prints the content through the dialog's printer, under the description.</summary>
		public void Print(PrintDialog printDialog, bool showDialog, bool selectPages, InsetsD margins, string description)
		{
			document.ZoomLevel = PageScale;
			document.ScaleToPage = ShrinkToFit;
			document.FitHorizontally = ShrinkToFit;
			document.FitVertically = ShrinkToFit;
			document.SetContentRect(Bounds);
			document.Print(printDialog, showDialog, selectPages, margins, description);
		}
	}
}

namespace yWorks.Canvas
{
	/// <summary>An animation of a canvas.</summary>
	public abstract class AnimationObject : yWorks.Geometry.IAnimation
	{
		/// <inheritdoc />
		public TimeSpan PreferredDuration { get; set; } = TimeSpan.FromMilliseconds(300);

		/// <inheritdoc />
		public virtual void Initialize()
		{
		}

		/// <inheritdoc />
		public abstract void Animate(double time);

		/// <inheritdoc />
		public virtual void CleanUp()
		{
		}
	}

	/// <summary>Moves the view of a canvas so that it shows a rectangle.</summary>
	public class RectangleAnimationObject : AnimationObject
	{
		private readonly CanvasControl canvas;
		private readonly RectD targetBounds;

		/// <summary>An animation of the canvas to the bounds, with the end smoothing.</summary>
		public RectangleAnimationObject(CanvasControl canvas, RectD targetBounds, double endSmoothing)
		{
			this.canvas = canvas;
			this.targetBounds = targetBounds;
			EndSmoothing = endSmoothing;
		}

		/// <summary>The smoothing at the end.</summary>
		public double EndSmoothing { get; }

		/// <summary>The smallest zoom the animation ends with (it does not zoom in beyond it).</summary>
		public double MinimumZoom { get; set; }

		/// <summary>The space kept around the bounds, in view coordinates.</summary>
		public InsetsD FixPoint { get; set; }

		/// <summary>The easing of the movement.</summary>
		public IEasingFunction EasingFunction { get; set; }

		/// <summary>Shows the end state: the bounds fill the view within the margins.</summary>
		public override void Animate(double time)
		{
			if (canvas == null || targetBounds.IsEmpty || time < 1)
				return;
			var width = Math.Max(1, canvas.ActualWidth - FixPoint.HorizontalInsets);
			var height = Math.Max(1, canvas.ActualHeight - FixPoint.VerticalInsets);
			var zoom = Math.Min(width / Math.Max(targetBounds.Width, 1e-6), height / Math.Max(targetBounds.Height, 1e-6));
			if (MinimumZoom > 0)
				zoom = Math.Min(zoom, MinimumZoom);
			canvas.ZoomTo(targetBounds.Center, zoom);
		}
	}
}
