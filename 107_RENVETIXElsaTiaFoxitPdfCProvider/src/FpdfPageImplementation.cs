/*
 * Represents one page of a native PDF document. The document sets Handle and then calls PostLoad,
 * which derives the crop box and rotation from native coordinate mapping. Text queries open a text
 * handle lazily and cache the character count. Rendering wraps a caller buffer in a BGRA bitmap,
 * clears it to white and draws the page. Unload and Dispose close the page handle and the text
 * handle.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using RENVETIX.ElsaTia.PDF;

// ReSharper disable NotAccessedVariable

namespace RENVETIX.ElsaTia.FoxitPdfCProvider
{
	internal class FpdfPageImplementation : IPdfPageImplementation, IDisposable
	{
		#region Constants and Enums

		/// <summary>
		/// Each unit vector is the step in page space that one device pixel to the right (X) or
		/// down (Y) gives for an orientation; unrotated, down maps to (0,-1) because page y grows
		/// upward.
		/// </summary>
		private static readonly Vector UnitX = new Vector(1, 0);
		private static readonly Vector UnitY = new Vector(0, -1);
		private static readonly Vector Unit90X = new Vector(0, 1);
		private static readonly Vector Unit90Y = new Vector(1, 0);
		private static readonly Vector Unit180X = new Vector(-1, 0);
		private static readonly Vector Unit180Y = new Vector(0, 1);

		/// <summary>
		/// Orientation value passed to the native mapping and drawing calls; every call here passes
		/// Normal.
		/// </summary>
		public enum Orientation
		{
			Normal = 0,
			Rot90 = 1,
			Rot180 = 2,
			Rot270 = 3
		}

		[Flags]
		public enum RenderOptions
		{
			None = 0x000000,

			Annotation = 0x0001,    // Set if annotations are to be rendered.
			LcdText = 0x0002,       // Set if using text rendering optimized for LCD display. This flag will only
										// take effect if anti-aliasing is enabled for text.
			NoNativeText = 0x0004,  // Don't use the native text output available on some platforms

			Grayscale = 0x0008,     // Grayscale output

			DebugInfo = 0x0080,     // Set if you want to get some debug info. Please discuss with Foxit first if you need to collect debug info.
			NoCatch = 0x0100        // Set if you don't want to catch exception
		}

		#endregion

		/// <summary>
		/// Native page handle assigned by the document's LoadPage; it is null when the page is not
		/// loaded.
		/// </summary>
		private FpdfPageHandle _Handle;

		#region Properties

		internal FpdfPageHandle Handle
		{
			get
			{
				return _Handle;
			}
			set
			{
				_Handle = value;
			}
		}

		/// <summary>
		/// Opened on first use by LoadText and closed by Unload.
		/// </summary>
		private FpdfTextHandle TextHandle { get; set; }



		#endregion

		/// <summary>
		/// Cached number of characters; -1 means it has not been counted yet.
		/// </summary>
		private int _TextLength = -1;

		private bool disposedValue = false;

		#region Constructors

		/// <summary>
		/// The size comes from the document's size query; Rotation stays Normal until PostLoad
		/// runs.
		/// </summary>
		internal FpdfPageImplementation(int number, double width, double height)
		{
			Number = number;
			Width = width;
			Height = height;
			Rotation = PdfPageRotation.Normal;
		}

		#endregion

		#region IPdfPageImplementation implementation

		public double Height { get; private set; }

		public double Width { get; private set; }

		public int Number { get; private set; }

		/// <summary>
		/// True only while a handle is present and not yet closed.
		/// </summary>
		public bool IsLoaded => Handle != null && !Handle.IsClosed;

		public PdfPageRotation Rotation { get; private set; }

		public Rect MediaBox { get; private set; }

		public Rect CropBox { get; private set; }

		/// <summary>
		/// Does nothing; the native page is opened through the document's LoadPage.
		/// </summary>
		public void Load()
		{
		}

		public void Unload()
		{
			// Does nothing for a page that is not loaded; the text handle is closed only in that
			// case too.
			if (IsLoaded)
			{
				_Handle.Dispose();
				_Handle = null;

				if (TextHandle != null && !TextHandle.IsInvalid)
				{
					TextHandle.Dispose();
					TextHandle = null;
				}
			}
		}

		/// <summary>
		/// Rounds the device rectangle to whole pixels and lets the engine map a page point to a
		/// pixel, always without rotation.
		/// </summary>
		public Point PageToDevice(Rect deviceRect, Point pagePoint)
		{
			var deviceRect32 = deviceRect.Round();
			var startX = (int)deviceRect32.X;
			var startY = (int)deviceRect32.Y;
			var sizeX = (int)deviceRect32.Width;
			var sizeY = (int)deviceRect32.Height;
			var rotation = Orientation.Normal;

			var pageX = pagePoint.X;
			var pageY = pagePoint.Y;

			int deviceX, deviceY;
			NativeMethods.FPDF_PageToDevice(Handle, startX, startY, sizeX, sizeY, rotation, pageX, pageY, out deviceX, out deviceY);

			return new Point(deviceX, deviceY);
		}

		/// <summary>
		/// The inverse of PageToDevice; the device point is also rounded to whole pixels before
		/// mapping.
		/// </summary>
		public Point DeviceToPage(Rect deviceRect, Point devicePoint)
		{
			var deviceRect32 = deviceRect.Round();
			var devicePoint32 = devicePoint.Round();

			var sizeX = (int)deviceRect32.Width;
			var sizeY = (int)deviceRect32.Height;
			var startX = (int)deviceRect32.X;
			var startY = (int)deviceRect32.Y;
			var rotation = Orientation.Normal;

			var deviceX = (int)devicePoint32.X;
			var deviceY = (int)devicePoint32.Y;


			double pageX, pageY;
			NativeMethods.FPDF_DeviceToPage(Handle, startX, startY, sizeX, sizeY, rotation, deviceX, deviceY, out pageX, out pageY);

			return new Point(pageX, pageY);
		}

		public int TextLength
		{
			get
			{
				// On first read, opens the text handle and counts characters; later reads return
				// the cached count.
				if (_TextLength < 0)
				{
					LoadText();
					_TextLength = NativeMethods.FPDFText_CountChars(TextHandle);
				}
				return _TextLength;
			}
		}

		public string GetText()
		{
			LoadText();
			return GetText(0, TextLength);
		}

		/// <summary>
		/// The engine's entry points here read no annotations, so the list is empty.
		/// </summary>
		public System.Collections.Generic.List<PDFAnnotationModel> GetAnnotations()
		{
			return new System.Collections.Generic.List<PDFAnnotationModel>();
		}

		/// <summary>
		/// Returns one rectangle per character, where entry i is the box of character i; a page
		/// with no text gives an empty array.
		/// </summary>
		public Rect[] GetSelectionRectangles()
		{
			LoadText();

			var length = TextLength;
			if (length == 0) return new Rect[0];

			var rectangles = new Rect[length];
			for (var i = 0; i < length; i++) rectangles[i] = GetSelectionRectangle(i);

			return rectangles;
		}

		public Rect[] GetCharacterRectangles()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Bounding boxes of the page's image objects only; other object types are filtered out.
		/// </summary>
		public Rect[] GetImageRectangles()
		{
			var imageObjects = GetImageObjects();
			return imageObjects.Select(t => t.GetBoundingBox()).ToArray();
		}

		/// <summary>
		/// Renders into an unmanaged block of buffer.Length bytes and copies it back, freeing it in
		/// finally. The bitmap spans frameWidth*4 bytes per row for frameHeight rows, so a 100 by
		/// 50 frame needs 20000 bytes. If allocation fails, buffer is left unchanged.
		/// </summary>
		public void Render(int offsetX, int offsetY, int frameWidth, int frameHeight, int width, int height, byte[] buffer, PdfPageRenderOption options)
		{
			var length = buffer.Length;

			var stride = frameWidth * 4;
			IntPtr bufferptr = IntPtr.Zero;
			try
			{
				bufferptr = Marshal.AllocHGlobal(length); 
				Render(offsetX, offsetY, frameWidth, frameHeight, width, height, bufferptr, options);
				Marshal.Copy(bufferptr, buffer, 0, length);
			}
			catch (OutOfMemoryException)
			{ 
			}
			finally
			{ 
				if (bufferptr != IntPtr.Zero) Marshal.FreeHGlobal(bufferptr);
			}
		}

		/// <summary>
		/// Wraps the caller's memory as a BGRA bitmap with 4 bytes per pixel, then draws the page
		/// at the given offset and size. RenderOnly selects the quick draw call.
		/// </summary>
		public void Render(int offsetX, int offsetY, int frameWidth, int frameHeight, int width, int height, IntPtr buffer, PdfPageRenderOption options)
		{
			var stride = frameWidth * 4;
			var size = stride * frameHeight;

			using (var fpdfBitmap = FpdfBitmap.Create(frameWidth, frameHeight, FoxitSdk3Provider.FpdfDIBFormat.BGRA, buffer, stride))
			{
				// Sets every channel to 255, which is opaque white in BGRA, so areas the page does
				// not cover stay white.
				fpdfBitmap.Fill(255, 255, 255, 255);

				var option = ToFpdfRenderOptions(options);
				if (options.HasFlag(PdfPageRenderOption.RenderOnly))
				{
					NativeMethods.FPDF_QuickDrawPage(fpdfBitmap.Handle, Handle, offsetX, offsetY, width, height, Orientation.Normal, option);
				}
				else
				{
					NativeMethods.FPDF_RenderPageBitmap(fpdfBitmap.Handle, Handle, offsetX, offsetY, width, height, Orientation.Normal, option);
				}
			}
		}

		/// <summary>
		/// Annotations are on unless AnnotationIndicationOff is set. For example,
		/// GrayscaleRendering alone gives Annotation and Grayscale, which is 0x0009.
		/// </summary>
		private RenderOptions ToFpdfRenderOptions(PdfPageRenderOption option)
		{
			var renderOptions = RenderOptions.None;

			if (!option.HasFlag(PdfPageRenderOption.AnnotationIndicationOff))
			{
				renderOptions = RenderOptions.Annotation;
			}

			if (option.HasFlag(PdfPageRenderOption.GrayscaleRendering))
			{
				renderOptions |= RenderOptions.Grayscale;
			}

			return renderOptions;
		}

		#endregion

		/// <summary>
		/// Must run after Handle is set, because both steps map coordinates through the native
		/// page; MediaBox is simply set equal to CropBox.
		/// </summary>
		internal void PostLoad()
		{
			CropBox = GetCropBox();
			MediaBox = CropBox;
			Rotation = GetPageRotation();
		}

		private int GetPageObjectCount()
		{
			return NativeMethods.FPDFPage_CountObject(Handle);
		}

		/// <summary>
		/// Builds one entry per native object index, null for type None; a negative count is
		/// treated as zero, and an unknown type throws.
		/// </summary>
		private FpdfPageObject[] GetPageObjects()
		{
			var numObjects = GetPageObjectCount();
			if (numObjects < 0) numObjects = 0;
			var pageObjects = new FpdfPageObject[numObjects];
			for (var i = 0; i < numObjects; i++)
			{
				var pObject = NativeMethods.FPDFPage_GetObject(Handle, i);
				switch (NativeMethods.FPDFPageObj_GetType(pObject))
				{
					case PageObjectType.None:
						pageObjects[i] = null;
						break;
					case PageObjectType.Text:
						pageObjects[i] = new FpdfTextObject(pObject);
						break;
					case PageObjectType.Path:
						pageObjects[i] = new FpdfPathObject(pObject);
						break;
					case PageObjectType.Image:
						pageObjects[i] = new FpdfImageObject(pObject);
						break;
					case PageObjectType.Shading:
						pageObjects[i] = new FpdfShadingObject(pObject);
						break;
					case PageObjectType.Form:
						pageObjects[i] = new FpdfFormObject(pObject);
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
			return pageObjects;
		}

		private FpdfImageObject[] GetImageObjects()
		{
			var pageObjects = GetPageObjects();
			return pageObjects.OfType<FpdfImageObject>().ToArray();
		}

		/// <summary>
		/// Opens the text handle once; it is reused until Unload closes it.
		/// </summary>
		private void LoadText()
		{
			if (TextHandle == null)
			{
				TextHandle = NativeMethods.FPDFText_LoadPage(Handle);
			}
		}

		private string GetText(int startIndex, int count)
		{
			char filler = ' ';

			// The builder gets room for count plus 2 characters; checked throws OverflowException
			// near int.MaxValue.
			var arraySize = checked(count + 2);
			var fromIndex = startIndex;
			var builder = new StringBuilder(arraySize);

			var length = NativeMethods.FPDFText_GetText(TextHandle, fromIndex, count, builder);
			// Pads with spaces up to count and then trims to exactly count. For example, count 5
			// with 3 characters returned gives 3 characters and 2 spaces.
			var toAppend = (count - builder.Length).AtLeast(0);
			if (toAppend > 0) builder.Append(filler, toAppend);

			return builder.ToString(0, count);
		}

		private Rect[] GetSelectionRectangles(int startIndex, int count)
		{
			var cropBox = CropBox;
			var cropBoxHeight = cropBox.Height; //already in the correct orientation

			// The two corner points make the Rect, which orders them itself, so either corner
			// order gives a valid box.
			var rectangleCount = NativeMethods.FPDFText_CountRects(TextHandle, startIndex, count);
			var rectangles = new Rect[rectangleCount];

			for (var i = 0; i < rectangleCount; i++)
			{
				double left, bottom, right, top;
				NativeMethods.FPDFText_GetRect(TextHandle, i, out left, out bottom, out right, out top);

				var start = new Point(left, bottom);
				var end = new Point(right, top);
				rectangles[i] = new Rect(start, end);
			}

			return rectangles;
		}

		private Rect GetSelectionRectangle(int characterIndex)
		{
			var cropBox = CropBox;
			var cropBoxHeight = cropBox.Height; //already in the correct orientation

			var rectangleCount = NativeMethods.FPDFText_CountRects(TextHandle, characterIndex, 1);
			// A character with no rectangle yields an empty rectangle at the origin.
			if(rectangleCount < 1) return new Rect(0, 0,0, 0);

			double left, bottom, right, top;
			NativeMethods.FPDFText_GetRect(TextHandle, 0, out left, out bottom, out right, out top);


			// After the swaps, bottom is at least top and right at least left. For example, left
			// 10, bottom 20, right 15, top 30 gives Rect(10, 30, 5, 10).
			if (bottom < top) { var temp = bottom; bottom = top; top = temp; }
			if (right < left) { var temp = left; left = right; right = temp; }

			return new Rect(left, bottom, right - left, bottom - top);
		}

		/// <summary>
		/// Maps the device corners (0,0) and (Width,Height) of a device rectangle the size of the
		/// page back to page space. The crop box is the Rect between those two points.
		/// </summary>
		private Rect GetCropBox()
		{
			double w, h;
			NativeMethods.FPDF_DeviceToPage(Handle, 0, 0, (int)Width.Round(), (int)Height.Round(), Orientation.Normal, 0, 0, out w, out h);

			double w2, h2;
			NativeMethods.FPDF_DeviceToPage(Handle, 0, 0, (int)Width.Round(), (int)Height.Round(), Orientation.Normal, (int)Width.Round(), (int)Height.Round(), out w2, out h2);

			return new Rect(new Point(w, h), new Point(w2, h2));
		}

		private PdfPageRotation GetPageRotation()
		{
			var cBox = GetCropBox();
			var cropBox = new Rect(0, 0, cBox.Width, cBox.Height); //already in the correct orientation

			// The device rectangle has the crop box's size, so one device pixel maps to one page
			// unit, and p10-p00 and p01-p00 are unit steps.
			var p00 = DeviceToPage(cropBox, new Point(0, 0));
			var p10 = DeviceToPage(cropBox, new Point(1, 0));
			var p01 = DeviceToPage(cropBox, new Point(0, 1));

			var uX = p10 - p00;
			var uY = p01 - p00;

			var detX = uX - UnitX;
			var detY = uY - UnitY;

			// Normal = 0
			if (Math.Abs(detX.X) < 0.001 && Math.Abs(detX.Y) < 0.001) { return PdfPageRotation.Normal; }
			// Rot90 = 1
			detX = uX - Unit90X;
			detY = uY - Unit90Y;
			if (Math.Abs(detX.X) < 0.001 && Math.Abs(detX.Y) < 0.001) { return PdfPageRotation.Rotate270; }

			// Rot180 = 2
			detX = uX - Unit180X;
			detY = uY - Unit180Y;
			if (Math.Abs(detX.X) < 0.001 && Math.Abs(detX.Y) < 0.001) { return PdfPageRotation.UpsideDown; }

			return PdfPageRotation.Rotate90;
		}

		/// <summary>
		/// Performs the same computation as GetPageRotation.
		/// </summary>
		private PdfPageRotation GetPageRotation_orig()
		{
			var cBox = GetCropBox();
			var cropBox = new Rect(0, 0, cBox.Width, cBox.Height); //already in the correct orientation

			var p00 = DeviceToPage(cropBox, new Point(0, 0));
			var p10 = DeviceToPage(cropBox, new Point(1, 0));
			var p01 = DeviceToPage(cropBox, new Point(0, 1));

			var uX = p10 - p00;
			var uY = p01 - p00;

			var detX = uX - UnitX;
			var detY = uY - UnitY;

			// Normal = 0
			if (Math.Abs(detX.X) < 0.001 && Math.Abs(detX.Y) < 0.001) { return PdfPageRotation.Normal; }
			// Rot90 = 1
			detX = uX - Unit90X;
			detY = uY - Unit90Y;
			if (Math.Abs(detX.X) < 0.001 && Math.Abs(detX.Y) < 0.001) { return PdfPageRotation.Rotate270; }

			// Rot180 = 2
			detX = uX - Unit180X;
			detY = uY - Unit180Y;
			if (Math.Abs(detX.X) < 0.001 && Math.Abs(detX.Y) < 0.001) { return PdfPageRotation.UpsideDown; }

			return PdfPageRotation.Rotate90;
		}

		/// <summary>
		/// Unloads only on the first call with disposing true; every later call does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					Unload();
				}

				disposedValue = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
		}
	}
}
