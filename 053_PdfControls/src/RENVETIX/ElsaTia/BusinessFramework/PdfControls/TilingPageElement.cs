/*
 * Draws one PDF page as a grid of fixed-size tiles whose bitmaps come from a shared pool and are
 * filled by rendering the page into them. CreateTiles must run first: it builds the grid in
 * page-local units and records where the page sits in device space. SetViewport then gives a pool
 * bitmap to each tile that meets the viewport, renders it, and returns the bitmaps of tiles that
 * leave the viewport. OnRender draws the tile bitmaps, an optional overlay of character,
 * line-break or paragraph rectangles, and a border.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using RENVETIX.ElsaTia.BusinessFramework.PDF;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Model.PDF.PageModel;
using RENVETIX.ElsaTia.UI;

using Point = RENVETIX.ElsaTia.Common.Geometry.Point;
using Rect = RENVETIX.ElsaTia.Common.Geometry.Rect;
using RectConverter = RENVETIX.ElsaTia.Common.Geometry.RectConverter;
using PointConverter = RENVETIX.ElsaTia.Common.Geometry.PointConverter;
using Matrix = System.Windows.Media.Matrix;

namespace RENVETIX.ElsaTia.BusinessFramework.PdfControls;

public class TilingPageElement : FrameworkElement
{
	/// <summary>
	/// Tile extent in the element's units; UpdateBitmap renders into whatever pixel size the pool
	/// bitmap actually has.
	/// </summary>
	public const int TileWidth = 512;
	public const int TileHeight = 512;

	public TilingPageElement(IPdfNativePage page, UniformBitmapPool pool, PdfPageRenderOption options, ProjectUiSession session)
	{
		this.Page = page;
		this.Bitmaps = pool;
		this.PageBorderPen = new Pen(Brushes.DimGray, 2.0);
		this.PageBorderPen.Freeze();
		this.Session = session;
		this.Tiles = new List<Tile>();
		this.CurrentRenderOptions = options;
	}

	public PdfPageRenderOption CurrentRenderOptions { get; set; }

	public IPdfNativePage? Page { get; }

	public int PageNumber => this.Page.Number;

	public double HorizontalOffset { get;  private set; }
	public double VerticalOffset { get; private set; }

	// ReSharper disable once UnassignedGetOnlyAutoProperty
	private Rect[]? CharacterRectangles { get;  set; }

	public ProjectUiSession? Session { get; set; }
	public PdfModelPage? PdfPage { get; set; }

	private readonly Pen? PageBorderPen;
	private readonly List<Tile> Tiles;
	private readonly UniformBitmapPool? Bitmaps;

	public void SetViewport(Rect viewport)
	{
		this.CheckTileVisibility(viewport);
	}

	/// <summary>
	/// Tiles are stored page-local, so each is shifted by the offsets from CreateTiles before the
	/// viewport test; with VerticalOffset 1000 the tile at Y 512 covers 1512 to 2024.
	/// </summary>
	private void CheckTileVisibility(Rect viewport)
	{
		var isInvalid = false;

		foreach (var tile in this.Tiles.ToArray())
		{
			// Create a tile rectangle and then translate it so it is the device rect for this page
			var tileRect = new Rect(tile.X, tile.Y, tile.Width, tile.Height);
			tileRect.Offset(this.HorizontalOffset, this.VerticalOffset);

			if (tileRect.IntersectsWith(viewport))
			{
				if (tile.Bitmap is null)
				{
					// A newly visible tile gets a recycled or new bitmap and is rendered at once,
					// before the redraw.
					tile.Bitmap = this.Bitmaps.GetBitmap();
					this.UpdateBitmap(tile);
					isInvalid = true;
				}
			}
			else
			{
				if (tile.Bitmap is not null)
				{
					// PutBitmap discards the bitmap instead of pooling it if its DPI no longer
					// matches the pool.
					this.Bitmaps!.PutBitmap(tile.Bitmap);
					tile.Bitmap = null;
					isInvalid = true;
				}
			}
		}

		// Redraw only when some tile gained or lost a bitmap, so scrolling among tiles that are
		// already visible does not invalidate.
		if (isInvalid)
		{
			this.InvalidateVisual();
		}
	}

	/// <summary>
	/// Re-renders only tiles that hold a bitmap; the others are rendered when SetViewport later
	/// gives them one.
	/// </summary>
	internal void UpdateTiles()
	{
		foreach (var tile in this.Tiles.ToArray())
		{
			if (tile.Bitmap is not null)
			{
				this.UpdateBitmap(tile);
			}

		}

		this.InvalidateVisual();
	}


	/// <summary>
	/// Does nothing without a page or when the tile's bitmap is not a WriteableBitmap; the page is
	/// loaded before its size and content are used.
	/// </summary>
	private void UpdateBitmap(Tile t)
	{

		var page = this.Page;

		if (page is null)
		{
			return;
		}

		page.Load();

		if (t.Bitmap is not WriteableBitmap bitmap)
		{
			return;
		}

		bitmap.Lock();

		try
		{
			var pBuffer = bitmap.BackBuffer;
			// Converts element units (1/96 inch) to pixels; at 144 DPI the factor is 1.5, so a
			// page 600 wide renders 900 pixels wide.
			var dpiFactorX = bitmap.DpiX / 96.0;
			var dpiFactorY = bitmap.DpiY / 96.0;
			var width = (int) Math.Round(this.Width * dpiFactorX);
			var height = (int) Math.Round(this.Height * dpiFactorY);

			// Negating the tile origin shifts the full-page render so the tile's corner lands on
			// pixel (0,0); a tile at X 512 at factor 1.5 gives -768.
			var horz = (int) Math.Round(-t.X * dpiFactorX);
			var vert = (int) Math.Round(-t.Y * dpiFactorY);

			if (page is not null && page is PdfNativePage)
			{
				// Only a PdfNativePage is cleared and rendered; for other page types the bitmap
				// keeps its old pixels but is still marked dirty.
				bitmap.Erase(uint.MaxValue);
				PdfiumProviderVisualizer.Render(page, horz, vert, bitmap.PixelWidth, bitmap.PixelHeight, width, height, pBuffer, this.CurrentRenderOptions);
			}

			// Marking the whole bitmap dirty makes WPF take the new back buffer; the finally block
			// releases the lock even if rendering throws.
			bitmap.AddDirtyRect(new System.Windows.Int32Rect(0, 0, bitmap.PixelWidth, bitmap.PixelHeight));
			
		}
		finally
		{
			bitmap.Unlock();
		}
	}

	/// <summary>
	/// Tile counts come from the element's Width and Height: the rounded quotient plus one extra
	/// tile, so the grid spans the page whichever way the quotient rounds. For example, a width of
	/// 1200 gives 2.34, which rounded down is 2, plus one makes 3 columns spanning 1536. Clearing
	/// the list drops the old tiles.
	/// </summary>
	public void CreateTiles(double horizontalOrigin, double verticalOrigin)
	{
		this.HorizontalOffset = horizontalOrigin;
		this.VerticalOffset = verticalOrigin;

		var nHorzTiles = (int) MathExtensions.Round(this.Width / TilingPageElement.TileWidth) + 1;
		var nVertTiles = (int) MathExtensions.Round(this.Height / TilingPageElement.TileHeight) + 1;

		this.Tiles.Clear();
		for (var ix = 0; ix < nHorzTiles; ix++)
		{
			for (var iy = 0; iy < nVertTiles; iy++)
			{
				var tile = new Tile(ix * TilingPageElement.TileWidth, iy * TilingPageElement.TileHeight, TilingPageElement.TileWidth, TilingPageElement.TileHeight);
				this.Tiles.Add(tile);
			}
		}
	}
	
	private Rect[] GetCharacterRectanglesForPage()
	{

		if (this.PdfPage is null)
		{
			return Array.Empty<Rect>();
		}

		return this.PdfPage.CharacterRectangles;
	}

	private static bool IsLineBreak(char c)
	{
		return c == '\n' || c == '\r';
	}

	/// <summary>
	/// Yields one rectangle per '\n' or '\r', so a CRLF pair gives two.
	/// </summary>
	private Rect[] GetLineBreaksForPage()
	{
		if (this.PdfPage is null)
		{
			return Array.Empty<Rect>();
		}

		var text = this.PdfPage.Text;
		var indices = new List<Rect>();

		for (var i = 0; i < text.Length; i++)
		{
			if (IsLineBreak(text[i]))
			{
				indices.Add(this.PdfPage.GetCharacterRectangle(i));
			}
		}

		return indices.ToArray();
	}

	/// <summary>
	/// Unions consecutive characters, including trailing line breaks; the first non-break character
	/// after a break closes the current paragraph. For example, "ab\n\ncd" yields one rectangle for
	/// "ab\n\n" and one for "cd", and empty text yields none.
	/// </summary>
	private Rect[] GetParagraphsForPage()
	{
		if (this.PdfPage is null)
		{
			return Array.Empty<Rect>();
		}

		var text = this.PdfPage.Text;
		List<Rect>? paragraphs = new List<Rect>();

		var lastWasBreakChar = false;
		Rect? rect = null;
		for (var i = 0; i < text.Length; i++)
		{
			var charRect = this.PdfPage.GetCharacterRectangle(i);

			if (IsLineBreak(text[i]))
			{
				rect = rect is null ? charRect : Rect.Union(rect.Value, charRect);
				lastWasBreakChar = true;
			}
			else if (!IsLineBreak(text[i]) && lastWasBreakChar)
			{
				paragraphs.Add(rect.Value);
				rect = charRect;
				lastWasBreakChar = false;
			}
			else if (!IsLineBreak(text[i]) && !lastWasBreakChar)
			{
				rect = rect is null ? charRect : Rect.Union(rect.Value, charRect);
			
			}
		}

		if (rect is not null)
		{
			paragraphs.Add(rect.Value);
		}

		return paragraphs.ToArray();
	}

	public bool ShowAllCharacterRectangles { get; set; }

	public bool ShowAllLinebreakRectangles { get; set; }

	public bool ShowAllParagraphs { get; set; }

	/// <summary>
	/// Clipping uses the page size plus 3 units, the same rectangle the border is drawn on at the
	/// end.
	/// </summary>
	protected override void OnRender(DrawingContext dc)
	{
		if (this.Page is null)
		{
			return;
		}

		var bounds = new System.Windows.Rect(0, 0, this.Width + 3.0, this.Height + 3.0);
		dc.PushClip(new RectangleGeometry(bounds));

		var pageOffset = new System.Windows.Point(0, 0);

		foreach (var tile in this.Tiles.ToArray())
		{
			var tileRect = new System.Windows.Rect(tile.X + pageOffset.X, tile.Y + pageOffset.Y, tile.Width, tile.Height);

			if (tile.Bitmap is not null)
			{
				dc.DrawImage(tile.Bitmap, tileRect);
			}
		}

		// The zoom is read from the grandparent, which must be a PdfDocumentControl; the casts
		// throw otherwise.
		var parent = (FrameworkElement) this.Parent;
		var zoomFactor = ((PdfDocumentControl) parent.Parent).ZoomFactor;

		// Only one overlay is shown, chosen in the order characters, then line breaks, then
		// paragraphs, and it is recomputed on every render.
		if (this.ShowAllCharacterRectangles)
		{
			this.CharacterRectangles = this.GetCharacterRectanglesForPage();
		}
		else if (this.ShowAllLinebreakRectangles)
		{
			this.CharacterRectangles = this.GetLineBreaksForPage();
		}
		else if (this.ShowAllParagraphs)
		{
			this.CharacterRectangles = this.GetParagraphsForPage();
		}
		else
		{
			this.CharacterRectangles = Array.Empty<Rect>();
		}

		// Render all non-selections elements
		// Display the character rectangle array:
		if (this.CharacterRectangles is not null && this.CharacterRectangles.Length > 0)
		{
			PdfElementVisualizer.Render(dc, this.CharacterRectangles, zoomFactor, this.Page.CropBox);
		}

		dc.DrawRectangle(null, this.PageBorderPen, new System.Windows.Rect(0, 0, this.Width + 3.0, this.Height + 3.0));

		dc.Pop();
	}


	/// <summary>
	/// Returns every tile's bitmap to the pool without invalidating; tiles get new bitmaps on the
	/// next SetViewport.
	/// </summary>
	public void DisableBitmapRendering()
	{
		foreach (var tile in this.Tiles)
		{
			if (tile.Bitmap is not null)
			{
				this.Bitmaps.PutBitmap(tile.Bitmap);
				tile.Bitmap = null;
			}
		}
	}

	/// <summary>
	/// Loads the page and converts the WPF rectangle and point to the geometry types the page
	/// expects.
	/// </summary>
	public Point DeviceToPage(System.Windows.Rect deviceRect, System.Windows.Point devicePoint)
	{
		Contract.RequiresNotNull(this.Page, nameof(this.Page));
		this.Page.Load();
		return this.Page.DeviceToPage(RectConverter.Convert(deviceRect), PointConverter.Convert(devicePoint));
	}

	public Point PageToDevice(Rect deviceRect, Point pagePoint)
	{
		Contract.RequiresNotNull(this.Page, nameof(this.Page));

		this.Page.Load();
		return this.Page.PageToDevice(deviceRect, pagePoint);
	}
		
	/// <summary>
	/// Finds the local point that maps to a whole device pixel: the origin goes up to the root,
	/// through the root's transform, into device pixels, is rounded, then travels back the same
	/// way. An origin at device X 100.4 rounds to 100, giving a slightly negative local X.
	/// </summary>
	private System.Windows.Point GetPixelOffset()
	{
		var offset = default(System.Windows.Point);

		var source = PresentationSource.FromVisual(this);
		if (source is not null)
		{
			var v = source.RootVisual;

			offset = this.TransformToAncestor(v).Transform(offset);
			offset = this.ApplyVisualTransform(offset, v, false);
			offset = source.CompositionTarget.TransformToDevice.Transform(offset);

			offset.X = Math.Round(offset.X);
			offset.Y = Math.Round(offset.Y);

			offset = source.CompositionTarget.TransformFromDevice.Transform(offset);
			offset = this.ApplyVisualTransform(offset, v, true);
			offset = v.TransformToDescendant(this).Transform(offset);
		}

		return offset;
	}

	/// <summary>
	/// Passes throwOnError true, so a non-invertible transform makes Invert throw rather than
	/// return (0,0).
	/// </summary>
	private System.Windows.Point ApplyVisualTransform(System.Windows.Point point, Visual? v, bool inverse)
	{
		bool success = true;
		return TryApplyVisualTransform(point, v, inverse, true, out success);
	}

	/// <summary>
	/// The visual's own transform is applied first, then its offset as a translation.
	/// </summary>
	private Matrix GetVisualTransform(Visual? v)
	{
		if (v is not null)
		{
			var matrix = Matrix.Identity;
			var transform = VisualTreeHelper.GetTransform(v);
			if (transform is not null)
			{
				matrix = Matrix.Multiply(matrix, transform.Value);
			}

			var offset = VisualTreeHelper.GetOffset(v);
			matrix.Translate(offset.X, offset.Y);
			return matrix;
		}

		return Matrix.Identity;
	}

	/// <summary>
	/// When inversion is impossible and throwOnError is false, returns (0,0) with success false
	/// instead of transforming.
	/// </summary>
	private System.Windows.Point TryApplyVisualTransform(System.Windows.Point point, Visual? v, bool inverse, bool throwOnError, out bool success)
	{
		success = true;
		if (v is not null)
		{
			var visualTransform = this.GetVisualTransform(v);
			if (inverse)
			{
				if (!throwOnError && !visualTransform.HasInverse)
				{
					success = false;
					return new System.Windows.Point(0.0, 0.0);
				}

				visualTransform.Invert();
			}

			point = visualTransform.Transform(point);
		}

		return point;
	}
}
