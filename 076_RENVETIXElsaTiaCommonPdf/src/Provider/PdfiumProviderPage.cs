/*
 * Wraps one page of a PDFium document and exposes its geometry, text, image bounds and
 * annotations. Load must run first: it opens the native page handle and reads rotation, crop box
 * and media box. Text and character rectangles are fetched lazily, one character index at a time,
 * and cached together in a reusable unmanaged buffer. Annotations are read into native wrapper
 * objects, filtered into models, and linked to each other through their handles. Unload and
 * Dispose release the buffer and close the page under a lock that every instance shares.
 */
using System.Runtime.InteropServices;
using System.Text;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Text;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Pdf.Provider;

public class PdfiumProviderPage : IPdfProviderPage, IDisposable
{
	#region private members for text representation

	/// <summary>
	/// Index of the last character whose read was accepted as genuine; -1 means none has been seen
	/// in the current text pass.
	/// </summary>
	private int LastDiscreteCharacterIndex = -1;
	/// <summary>
	/// Character and rectangle recorded at LastDiscreteCharacterIndex; GetCharacterInfos compares
	/// the next read against it to spot a repeated read.
	/// </summary>
	private CharacterInfo LastDiscreteCharacterInfo;
	/// <summary>
	/// Unmanaged buffer that receives UTF-16 text from FPDFText_GetText; it is reused across reads
	/// and freed by Unload.
	/// </summary>
	private nint ResultBuffer;
	/// <summary>
	/// Capacity of ResultBuffer, counted in requested characters rather than bytes.
	/// </summary>
	private int BufferSize;
	private nint TextPage;
	private string Text;
	private Rect[] CharacterRectangles;
	/// <summary>
	/// Static, so calls that close a page are serialized across all page instances, not just within
	/// one.
	/// </summary>
	private static readonly object CloseLockObject = new();
	private struct CharacterInfo
	{
		public char Character { get; }

		public Rect Rectangle { get; }

		public CharacterInfo(char character, Rect rectangle)
		{
			Character = character;
			Rectangle = rectangle;
		}
	}

	#endregion

	#region public members

	/// <summary>
	/// The page starts unloaded with a zero native handle and an empty crop box, so the
	/// handle-based members need Load to run first.
	/// </summary>
	public PdfiumProviderPage(nint document, int number, double width, double height)
	{
		NativePage = IntPtr.Zero;
		NativeDocument = document;
		Number = number;
		Width = width;
		Height = height;
		Text = string.Empty;
		CharacterRectangles = Array.Empty<Rect>();
		CropBox = new Rect(0, 0, 0, 0);
	}
	#endregion

	#region IPdfProviderPage Members

	public double Height { get; }

	public double Width { get; }

	public int Number { get; }

	/// <summary>
	/// Same test as IsPageValid: both only check that a native page handle is present.
	/// </summary>
	public bool IsLoaded => NativePage != IntPtr.Zero;

	public PdfPageRotation Rotation { get; set; }

	public Rect MediaBox { get; private set; }
	public Rect CropBox { get; private set; }

	public bool IsPageValid => NativePage != IntPtr.Zero;

	public nint NativePage { get; set; }

	public nint NativeDocument { get; set; }

	public int TextLength { get; private set; }

	public void Load()
	{
		if (NativePage == IntPtr.Zero)
		{
			// Number is 1-based and the native API takes a 0-based index, so page 1 loads index 0.
			NativePage = PdfiumDllImportWrapper.FPDF_LoadPage(NativeDocument, Number - 1);
		}

		if (NativePage == IntPtr.Zero)
		{
			throw new InvalidOperationException("The page cannot be loaded.");
		}

		// Rotation and the boxes are re-read on every call, even when the page was already loaded.
		Rotation = GetRotationValue(NativePage);
		GetCropBox(NativePage);
		GetMediaBox(NativePage);
	}

	public void Unload()
	{
		if (!IsLoaded)
		{
			return;
		}

		// The text buffer is freed before the page is closed, and its pointer is zeroed so that
		// EnsureBufferSize will not free it a second time.
		if (ResultBuffer != IntPtr.Zero)
		{
			Marshal.FreeHGlobal(ResultBuffer);
			ResultBuffer = IntPtr.Zero;
		}

		if (NativePage != IntPtr.Zero)
		{
			lock (CloseLockObject)
			{
				PdfiumDllImportWrapper.FPDF_ClosePage(NativePage);
			}

			NativePage = IntPtr.Zero;
		}
	}

	public Point PageToDevice(Rect deviceRect, Point pagePoint)
	{
		// Non-finite coordinates short-circuit to the origin before the native call, and before
		// the handle check.
		if (double.IsInfinity(pagePoint.X) || double.IsInfinity(pagePoint.Y) ||
			double.IsNaN(pagePoint.X) || double.IsNaN(pagePoint.Y))
		{
			return new Point(0, 0);
		}

		// The device rectangle is rounded, then truncated to ints, because the native call takes
		// integer origin and size; the rotate argument below is fixed at 0.
		var r = deviceRect.Round();
		var startX = (int)r.X;
		var startY = (int)r.Y;
		var sizeX = (int)r.Width;
		var sizeY = (int)r.Height;

		var pageX = pagePoint.X;
		var pageY = pagePoint.Y;

		if (NativePage == IntPtr.Zero)
		{
			throw new InvalidOperationException("The page cannot be loaded. There is no valid handle. The handle was not set correctly.");
		}

		PdfiumDllImportWrapper.FPDF_PageToDevice(NativePage, startX, startY, sizeX, sizeY, 0, pageX, pageY, out var deviceX, out var deviceY);
		return new Point(deviceX, deviceY);
	}

	public Point DeviceToPage(Rect deviceRect, Point devicePoint)
	{
		if (double.IsInfinity(devicePoint.X) || double.IsInfinity(devicePoint.Y) ||
			double.IsNaN(devicePoint.X) || double.IsNaN(devicePoint.Y))
		{
			return new Point(0, 0);
		}

		var r = deviceRect.Round();
		var startX = (int)r.X;
		var startY = (int)r.Y;
		var sizeX = (int)r.Width;
		var sizeY = (int)r.Height;

		// Convert.ToInt32 rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4.
		var deviceX = Convert.ToInt32(devicePoint.X);
		var deviceY = Convert.ToInt32(devicePoint.Y);

		PdfiumDllImportWrapper.FPDF_DeviceToPage(NativePage, startX, startY, sizeX, sizeY, 0, deviceX, deviceY, out var pageX, out var pageY);
		return new Point(pageX, pageY);
	}

	#endregion

	#region non-public members
	private void LoadText()
	{
		if (NativeDocument == IntPtr.Zero)
		{
			throw new ArgumentException("The handle for the document could not be determined. " +
				"The text of the page cannot be loaded without the handle to the document. IntPtr.Zero was passed.".NlsNeutral());
		}

		// The text page handle is cached, so later calls reuse the same native text page.
		if (TextPage != IntPtr.Zero)
		{
			return;//text is already loaded
		}

		TextPage = PdfiumDllImportWrapper.FPDFText_LoadPage(NativePage);
	}

	private void EnsureBufferSize(int requiredSize)
	{
		if (requiredSize > BufferSize)
		{
			// The old block is freed only when a larger one is needed, so the buffer only grows
			// and is never reallocated to a smaller size.
			if (ResultBuffer != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(ResultBuffer);
			}

			// Reserve a buffer with enough room for the chars plus \0    
			ResultBuffer = Marshal.AllocHGlobal(requiredSize * 4);
			BufferSize = requiredSize;
		}
	}

	private string GetText(int pdfPageCharacterIndex, int amountOfCharsRequested)
	{
		// Any failure in the native read or in marshalling yields an empty string, which
		// GetSubsequentTextFromPageAt turns into a zero-width space.
		try
		{
			EnsureBufferSize(amountOfCharsRequested);
			var charsReturned = PdfiumDllImportWrapper.FPDFText_GetText(TextPage, pdfPageCharacterIndex, amountOfCharsRequested, ResultBuffer);

			// Reads exactly charsReturned UTF-16 units from the buffer, so a trailing terminator
			// counted by the native call stays in the string.
			return Marshal.PtrToStringUni(ResultBuffer, charsReturned);
		}
		catch (Exception)
		{
			return string.Empty;
		}
	}

	private void EnsureCharacterInfosAvailable()
	{
		// The cache is keyed only on non-empty Text, so a page with no characters is recounted on
		// every call.
		if ((Text != null) && (Text != string.Empty))
		{
			return;
		}

		LoadText();

		TextLength = PdfiumDllImportWrapper.FPDFText_CountChars(TextPage);

		// the page might be empty, in this case return an empty string
		if (TextLength < 1)
		{
			this.Text = string.Empty;
			CharacterRectangles = Array.Empty<Rect>();
			return;
		}

		// Characters and rectangles are appended in lockstep, so Text[i] always pairs with
		// CharacterRectangles[i]. Their common length can differ from TextLength, because one
		// native index can yield zero or several characters.
		var chars = new List<char>(TextLength);
		var rectangles = new List<Rect>(TextLength);
		// The repeat-detection state is reset so that a new pass does not compare against a
		// character from an earlier pass.
		LastDiscreteCharacterInfo = default;
		LastDiscreteCharacterIndex = -1;
		for (var pdfPageCharacterIndex = 0; pdfPageCharacterIndex < TextLength; pdfPageCharacterIndex++)
		{
			var infos = GetCharacterInfos(pdfPageCharacterIndex);
			chars.AddRange(infos.Select(ci => ci.Character));
			rectangles.AddRange(infos.Select(ci => ci.Rectangle));
		}

		Text = new string(chars.ToArray());
		CharacterRectangles = rectangles.ToArray();
	}

	private IReadOnlyCollection<CharacterInfo> GetCharacterInfos(int pdfPageCharacterIndex)
	{
		var subsequentText = GetSubsequentTextFromPageAt(pdfPageCharacterIndex, 1);
		var rectangle = GetTextRectangle(pdfPageCharacterIndex);
		var applyValueToInfos = true;

		// A single character equal to the last accepted one, with the identical rectangle, is
		// treated as a stale repeat rather than a real duplicate letter.
		if (subsequentText.Length == 1 && subsequentText.First() == LastDiscreteCharacterInfo.Character &&
			rectangle == LastDiscreteCharacterInfo.Rectangle)
		{
			// infeasible rectangles result in subsequent reads yielding
			// the very same extracted characters - we work around this below.
			var amountOfCharsToRead = pdfPageCharacterIndex - LastDiscreteCharacterIndex + 1;
			var lastCharToEnd = GetSubsequentTextFromPageAt(LastDiscreteCharacterIndex, amountOfCharsToRead);

			if (lastCharToEnd.Length == amountOfCharsToRead)
			{
				subsequentText = lastCharToEnd[^1..];
				// A substituted character is not recorded as the new reference, so later repeats
				// are still measured from the last genuine index.
				applyValueToInfos = false;
			}
		}

		var infos = CreateValidCharacterInfos(subsequentText, rectangle);

		// Only a non-empty result updates the reference; indexes whose characters are all filtered
		// out leave the state unchanged.
		if (applyValueToInfos && infos.Any())
		{
			LastDiscreteCharacterInfo = infos.First();
			LastDiscreteCharacterIndex = pdfPageCharacterIndex;
		}

		return infos;
	}

	private string GetSubsequentTextFromPageAt(int pdfPageCharacterIndex, int amountOfCharsRequested)
	{
		var subsequentText = GetText(pdfPageCharacterIndex, amountOfCharsRequested);

		if (subsequentText.Length == 0)
		{
			// Substitutes a placeholder so that each native index still produces a character, and
			// a rectangle along with it.
			subsequentText = "\u200B".NlsNeutral(); // insert zero width space
		}

		// Bug workaround:
		// If a \0 is read it somehow writes over the buffer bounds
		// and the result will have an extra character.
		// We cut it off to make things run smoothly.
		if (subsequentText.Last() == '\0')
		{
			// If the read returned only "\0", this trims it to an empty string, and that index
			// then adds nothing to the text.
			subsequentText = subsequentText[..^1];
		}

		return subsequentText;
	}

	private IReadOnlyCollection<CharacterInfo> CreateValidCharacterInfos(string chars, Rect rectangle)
	{
		// Every character that survives filtering is given the same rectangle, the one for the
		// whole native index.
		chars = TextHelper.CheckAndRemoveNonCharacters(chars);

		return chars
			.Select(ch => new CharacterInfo(ch, rectangle))
			.ToArray();
	}

	public string GetText()
	{
		EnsureCharacterInfosAvailable();
		return Text;
	}

	private Rect GetTextRectangle(int charIndex)
	{
		// The native call reports bounds in left, right, bottom, top order, unlike the object and
		// box calls further down.
		PdfiumDllImportWrapper.FPDFText_GetCharBox(TextPage, charIndex, out var left, out var right, out var bottom, out var top);

		// occasionally pdfium returns -1 as bounds
		if (left < 0 || right < 0 || top < 0 || bottom < 0)
		{
			// A single negative bound discards the whole box as empty.
			return new Rect(0, 0, 0, 0);
		}

		// The rectangle is anchored at the top-left. Example: left 10, right 16, bottom 700, top
		// 712 gives Rect(10, 712, 6, 12).
		return new Rect(
			x: left,
			y: top,
			width: right - left,
			height: top - bottom);
	}


	public Rect[] GetSelectionRectangles()
	{
		EnsureCharacterInfosAvailable();
		return CharacterRectangles;
	}

	/// <summary>
	/// Returns the same cached array as GetSelectionRectangles, not a copy.
	/// </summary>
	public Rect[] GetCharacterRectangles()
	{
		return GetSelectionRectangles();
	}

	public Rect[] GetImageRectangles()
	{
		var images = new List<Rect>();
		var pageObjects = GetNumberOfPageObjects();

		for (var i = 0; i < pageObjects; i++)
		{
			// Checks every page object but keeps only image objects, using the same top-left
			// anchoring as GetTextRectangle.
			var pageObject = PdfiumDllImportWrapper.FPDFPage_GetObject(NativePage, i);

			if (PdfiumDllImportWrapper.FPDFPageObj_GetType(pageObject) == (int)FPDFObjectType.FPDF_PAGEOBJ_IMAGE)
			{
				PdfiumDllImportWrapper.FPDFPageObj_GetBounds(pageObject, out var left, out var bottom, out var right, out var top);
				var bounds = new Rect(
					x: left,
					y: top,
					width: right - left,
					height: top - bottom);

				images.Add(bounds);
			}
		}

		return images.ToArray();
	}

	public FS_RECTF GetAnnotationRectangle(nint annotationHandle)
	{
		if (PdfiumDllImportWrapper.FPDFAnnot_GetRect(annotationHandle, out var rect))
		{
			return rect;
		}

		// A failed read returns an all-zero rectangle, which GetAnnotations treats as no rectangle
		// at all.
		return new FS_RECTF();
	}

	public List<PdfAnnotationModel> GetAnnotations()
	{
		var annotations = new List<PdfAnnotationModel>();
		var nativeAnnotationObjects = new List<PdfiumProviderAnnotationObject>();
		var annotationCount = PdfiumDllImportWrapper.FPDFPage_GetAnnotCount(NativePage);
		for (var i = 0; i < annotationCount; i++)
		{
			var annotation = PdfiumDllImportWrapper.FPDFPage_GetAnnot(NativePage, i);
			try
			{
				/* Query the name for the Annotations */
				var buffer = Marshal.StringToHGlobalAnsi("Contents");
				// Contents text longer than the 1024-character capacity is not read in full.
				var resultBuffer = new StringBuilder(1024);
				_ = PdfiumDllImportWrapper.FPDFAnnot_GetStringValue(annotation.GetHandle(), buffer, resultBuffer, (ulong)resultBuffer.Capacity);

				var valueTypeEnum = PdfiumDllImportWrapper.FPDFAnnot_GetValueType(annotation.GetHandle(), "Contents");
				var annotationTypeEnum = PdfiumDllImportWrapper.FPDFAnnot_GetSubtype(annotation.GetHandle());

				// The "IRT" key resolves the annotation this one refers to. Its rectangle is read
				// so it can stand in when this annotation has none.
				var linkKey = Marshal.StringToHGlobalAnsi("IRT");
				var linkedAnnot = PdfiumDllImportWrapper.FPDFAnnot_GetLinkedAnnot(annotation.GetHandle(), linkKey);
				var rectLinked = GetAnnotationRectangle(linkedAnnot);
				var rect = GetAnnotationRectangle(annotation.GetHandle());
				// An all-zero own rectangle takes the linked one, unless that one is all zero too.
				if (rect.Left == 0 && rect.Right == 0 && rect.Top == 0 && rect.Bottom == 0)
				{
					if (rectLinked.Left != 0 || rectLinked.Right != 0 || rectLinked.Bottom != 0 || rectLinked.Top != 0)
					{
						rect = rectLinked;
					}
				}

				var annotationObject = new PdfiumProviderAnnotationObject(annotation, (int)valueTypeEnum, annotationTypeEnum, rect, linkedAnnot, resultBuffer.ToString());
				// Popups are excluded from the native list, so they never become models and are
				// never compared as comment sources.
				if (annotationObject.GetAnnotationType() != PdfAnnotationType.Popup)
				{
					/* Retrieve color from pdfium */
					if (PdfiumDllImportWrapper.FPDFAnnot_GetColor(annotation.GetHandle(), FPDFAnnotationColorType.FPDFANNOT_COLORTYPE_InteriorColor, out var r, out var g, out var b, out var a))
					{
						annotationObject.Color = RgbColorValue.FromRgb((int)r, (int)g, (int)b);
					}

					nativeAnnotationObjects.Add(annotationObject);
				}
			}
			finally
			{
				// Each annotation handle is closed once it has been read, even when reading
				// throws. Later steps compare only stored handle values.
				PdfiumDllImportWrapper.FPDFPage_CloseAnnot(annotation);
			}
		}

		/* Match native to model annotations */
		var createdAnnotations = new Dictionary<PdfiumProviderAnnotationObject, PdfAnnotationModel>();
		foreach (var nativeAnnotationObject in nativeAnnotationObjects)
		{
			var model = CreateModel(nativeAnnotationObject, nativeAnnotationObjects);
			// The dictionary drops a second entry whose key equals one already stored, so each key
			// adds one model at most.
			if (model != null && !createdAnnotations.ContainsKey(nativeAnnotationObject))
			{
				annotations.Add(model);
				createdAnnotations.Add(nativeAnnotationObject, model);
			}
		}

		/* Check for dependencies between annotations */
		foreach (var createdAnnotation in createdAnnotations)
		{
			// Runs after every model exists, so a link to an annotation that comes later on the
			// page still resolves.
			if (createdAnnotation.Key.LinkedAnnotation != IntPtr.Zero)
			{
				var linkedAnnotation = GetLinkedAnnotation(createdAnnotation.Key.LinkedAnnotation, createdAnnotations);
				if (linkedAnnotation != null)
				{
					createdAnnotation.Value.RelatedAnnotation = linkedAnnotation;
				}
			}
		}

		return annotations;
	}

	private PdfAnnotationModel GetLinkedAnnotation(nint linkedAnnotation, Dictionary<PdfiumProviderAnnotationObject, PdfAnnotationModel> createdAnnotations)
	{
		foreach (var createdAnnotation in createdAnnotations)
		{
			// Matches by raw handle value. It returns null when the linked annotation produced no
			// model.
			if (createdAnnotation.Key.Annotation.GetHandle() == linkedAnnotation)
			{
				return createdAnnotation.Value;
			}
		}

		return null;
	}

	private PdfAnnotationModel CreateModel(PdfiumProviderAnnotationObject obj, List<PdfiumProviderAnnotationObject> pdfiumAnnotations)
	{
		// Absolute values keep the size positive whichever way the corners are ordered.
		var width = Math.Abs(obj.AnnotationRect.Right - obj.AnnotationRect.Left);
		var height = Math.Abs(obj.AnnotationRect.Top - obj.AnnotationRect.Bottom);
		// Zero-area annotations are dropped unless they are linked to another annotation.
		if (obj.LinkedAnnotation == IntPtr.Zero)
		{
			if (width <= 0 || height <= 0)
			{
				return null;
			}
		}

		var hasLazyCaret = false;
		var comments = new List<string>();
		var type = (PdfAnnotationType)obj.Subtype;
		var isCaretOrLaterSupportedType = false;

		// check if the annotation is of a suppported type
		var isTypeSupported = IsSupportedAnnotationType(type);
		if (isTypeSupported)
		{
			if (type == PdfAnnotationType.Caret)
			{
				// check if there is a corresponding strikeout annotation
				var strikeouts = pdfiumAnnotations.Where(a => a.Subtype == 12).ToList();
				// A caret is dropped when some annotation with subtype 12 has the same link
				// target. Otherwise it is kept and flagged as a lazy caret.
				var hasCorrespondingStrikeout = strikeouts.Any(an => an.LinkedAnnotation == obj.LinkedAnnotation);
				if (!hasCorrespondingStrikeout)
				{
					// we do not want to display the caret itself! it is just a lazy hack used by mudraw.exe
					type = PdfAnnotationType.Caret;
					hasLazyCaret = true;
				}
				else
				{
					// in this case (caret has a corresponding strikeout) we will not render the caret
					return null;
				}
			}
			else if (type == PdfAnnotationType.Strikeout)
			{
				// check wether the obj has a corresponding comment annotation - navigate between lazy caret and strikeout
				if (IsMarkupAnnotation(type) && obj.LinkedAnnotation != IntPtr.Zero)
				{
					var linkedObj = GetNativeAnnotation(obj.LinkedAnnotation, pdfiumAnnotations);
					if (linkedObj != null)
					{
						if (linkedObj.Value.Subtype == 14) // lazy caret
						{
							comments = FindComments(linkedObj.Value, pdfiumAnnotations);
						}
					}
				}
				else
				{
					// skip for now
					return null;
				}
			}
		}

		if (!isCaretOrLaterSupportedType)
		{
			// Search for comments
			comments = FindComments(obj, pdfiumAnnotations);
		}

		var color = obj.Color;
		var text = string.Empty;
		// The model rectangle is anchored at the native Left and Top. Unsupported types still get
		// a model, with isTypeSupported false.
		var rect = new Rect(obj.AnnotationRect.Left, obj.AnnotationRect.Top, width, height);
		return new PdfAnnotationModel(type, hasLazyCaret, isTypeSupported, rect, color, text, comments);
	}

	private PdfiumProviderAnnotationObject? GetNativeAnnotation(nint handle, List<PdfiumProviderAnnotationObject> pdfiumAnnotations)
	{
		foreach (var item in pdfiumAnnotations)
		{
			var annot = item.Annotation;
			if (annot.GetHandle() == handle)
			{
				return item;
			}
		}

		return null;
	}

	private List<string> FindComments(PdfiumProviderAnnotationObject annotationObject, List<PdfiumProviderAnnotationObject> pdfiumAnnotations)
	{
		var comments = new List<string>();

		// The result always begins with the annotation's own Content, followed by the Content of
		// every other annotation with an equal rectangle.
		var commentAnnotations = FindCommentAnnotationsWithIdenticalRectangle(annotationObject, pdfiumAnnotations);
		if (commentAnnotations.Any())
		{
			foreach (var annot in commentAnnotations)
			{
				comments.Add(annot.Content);
			}
		}

		return comments;
	}

	private List<PdfiumProviderAnnotationObject> FindCommentAnnotationsWithIdenticalRectangle(PdfiumProviderAnnotationObject obj, List<PdfiumProviderAnnotationObject> pdfiumAnnotations)
	{
		var popups = new List<PdfiumProviderAnnotationObject>();
		popups.Add(obj);
		foreach (var otherAnnotation in pdfiumAnnotations)
		{
			// Equality here is the wrapper's own Equals, so an entry equal to obj is never added
			// twice.
			if (!obj.Equals(otherAnnotation))
			{
				if (obj.AnnotationRect.Equals(otherAnnotation.AnnotationRect))
				{
					popups.Add(otherAnnotation);
				}
			}
		}

		return popups;
	}

	private bool HasPopupAnnotation(PdfiumProviderAnnotationObject obj, List<PdfiumProviderAnnotationObject> pdfiumAnnotations)
	{
		// True when some annotation names this one as its linked target.
		return pdfiumAnnotations.Where(a => a.LinkedAnnotation == obj.Annotation.GetHandle()).ToList().Any();
	}

	private bool IsMarkupAnnotation(PdfAnnotationType annotationType)
	{
		// Types left out of both case groups fall through to default and count as non-markup.
		switch (annotationType)
		{
			case PdfAnnotationType.Text:
			case PdfAnnotationType.FreeText:
			case PdfAnnotationType.Line:
			case PdfAnnotationType.Highlight:
			case PdfAnnotationType.Underline:
			case PdfAnnotationType.Squiggly:
			case PdfAnnotationType.Strikeout:
			case PdfAnnotationType.Stamp:
			case PdfAnnotationType.Caret:
			case PdfAnnotationType.Ink:
			case PdfAnnotationType.Sound:
				return true;

			case PdfAnnotationType.Unknown:
			case PdfAnnotationType.Link:
			case PdfAnnotationType.Square:
			case PdfAnnotationType.Circle:
			case PdfAnnotationType.Polygon:
			case PdfAnnotationType.Polyline:
			case PdfAnnotationType.Popup:
			case PdfAnnotationType.FileAttachment:
			case PdfAnnotationType.Movie:
			case PdfAnnotationType.Widget:
			case PdfAnnotationType.Screen:
			case PdfAnnotationType.Printermark:
			case PdfAnnotationType.TrapNet:
			case PdfAnnotationType.Watermark:
			case PdfAnnotationType.ThreeD:
			case PdfAnnotationType.RichMedia:
			case PdfAnnotationType.Xfawidget:
			default:
				return false;
		}
	}

	private bool IsSupportedAnnotationType(PdfAnnotationType annotationType)
	{
		// Unknown is counted as supported, so subtypes outside the named cases still get a model
		// if they map to Unknown.
		switch (annotationType)
		{
			// supported types
			case PdfAnnotationType.Unknown:
			case PdfAnnotationType.Text:
			case PdfAnnotationType.FreeText:
			case PdfAnnotationType.Line:
			case PdfAnnotationType.Square:
			case PdfAnnotationType.Circle:
			case PdfAnnotationType.Polygon:
			case PdfAnnotationType.Polyline:
			case PdfAnnotationType.Highlight:
			case PdfAnnotationType.Underline:
			case PdfAnnotationType.Squiggly:
			case PdfAnnotationType.Strikeout:
			case PdfAnnotationType.Stamp:
			case PdfAnnotationType.Caret:
			case PdfAnnotationType.Ink:
			case PdfAnnotationType.Popup:
			case PdfAnnotationType.Screen:
			case PdfAnnotationType.Printermark:
				return true;

			// type not supported
			case PdfAnnotationType.Link:
			case PdfAnnotationType.Sound:
			case PdfAnnotationType.Movie:
			case PdfAnnotationType.ThreeD:
				return false;

			default:
				return false;
		}
	}

	private bool MayOverlayText(PdfAnnotationType annotationType)
	{
		// Only the three text-marking types return true; every other type returns false.
		switch (annotationType)
		{
			case PdfAnnotationType.Unknown:
			case PdfAnnotationType.Text:
			case PdfAnnotationType.FreeText:
			case PdfAnnotationType.Line:
			case PdfAnnotationType.Square:
			case PdfAnnotationType.Circle:
			case PdfAnnotationType.Polygon:
			case PdfAnnotationType.Polyline:
			case PdfAnnotationType.Strikeout:
			case PdfAnnotationType.Stamp:
			case PdfAnnotationType.Caret:
			case PdfAnnotationType.Popup:
			case PdfAnnotationType.Sound:
			case PdfAnnotationType.Movie:
			case PdfAnnotationType.Screen:
			case PdfAnnotationType.Printermark:
			case PdfAnnotationType.ThreeD:
				return false;

			case PdfAnnotationType.Highlight:
			case PdfAnnotationType.Underline:
			case PdfAnnotationType.Squiggly:
				return true;

			default:
				return false;
		}
	}


	private void GetCropBox(nint page)
	{
		if (page == IntPtr.Zero)
		{
			throw new InvalidOperationException("The page cannot be loaded. There is no valid handle. " +
				"It was not set.".NlsNeutral());
		}

		var ok = PdfiumDllImportWrapper.FPDFPage_GetCropBox(page, out var left, out var bottom, out var right, out var top);
		var width = right - left;
		var height = top - bottom;
		// The page's own Width and Height replace the box when the call fails or either side is
		// under 0.0001.
		if (!ok || Math.Abs(width) < 0.0001 || Math.Abs(height) < 0.0001)
		{
			CropBox = new Rect(0, 0, Convert.ToSingle(Width), Convert.ToSingle(Height));
		}
		else
		{
			// Built from the top-left and bottom-right corners, matching the top-anchored
			// rectangles used elsewhere in this class.
			CropBox = new Rect(new Point(left, top), new Point(right, bottom));
		}
	}

	private void GetMediaBox(nint page)
	{
		if (page == IntPtr.Zero)
		{
			throw new InvalidOperationException("The page cannot be loaded. There is no valid handle. " +
				"It was not set.".NlsNeutral());
		}

		var ok = PdfiumDllImportWrapper.FPDFPage_GetMediaBox(page, out var left, out var bottom, out var right, out var top);
		var width = right - left;
		var height = top - bottom;
		// Uses the same fallback rule as the crop box: a failed read or a degenerate size falls
		// back to the page size.
		if (!ok || Math.Abs(width) < 0.0001 || Math.Abs(height) < 0.0001)
		{
			MediaBox = new Rect(0, 0, Convert.ToSingle(Width), Convert.ToSingle(Height));
		}
		else
		{
			MediaBox = new Rect(new Point(left, top), new Point(right, bottom));
		}
	}
	#endregion

	#region Dispose pattern -> finalizer and IDisposable implementations

	private bool disposedValue;
	protected virtual void Dispose(bool disposing)
	{
		if (!disposedValue)
		{
			// Managed cleanup goes through Unload. The close below runs on both paths, and then
			// the flag makes any later call do nothing.
			if (disposing)
			{
				Unload();
			}

			lock (CloseLockObject)
			{
				PdfiumDllImportWrapper.FPDF_ClosePage(NativePage);
			}

			NativePage = IntPtr.Zero;

			disposedValue = true;
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
	}

	#endregion

	public int GetNumberOfPageObjects()
	{
		if (NativePage == IntPtr.Zero)
		{
			throw new InvalidOperationException("The page cannot be loaded. There is no valid handle. " +
				"It was not set.".NlsNeutral());
		}

		return PdfiumDllImportWrapper.FPDFPage_CountObjects(NativePage);
	}

	internal static PdfPageRotation GetRotationValue(int angle)
	{
		// Only the remainder after 360 is mapped, so 450 is treated like 90. Any remainder that
		// does not match the three rotated members gives Normal.
		var rotdir = (PageRotate)(angle % 360);

		switch (rotdir)
		{
			case PageRotate.Rotate90:
				return PdfPageRotation.Rot90;

			case PageRotate.Rotate180:
				return PdfPageRotation.Rot180;

			case PageRotate.Rotate270:
				return PdfPageRotation.Rot270;

			default:
				return PdfPageRotation.Normal;
		}
	}

	internal static PdfPageRotation GetRotationValue(nint page)
	{
		if (page == IntPtr.Zero)
		{
			throw new ArgumentException("The handle for this page could not be determined. " +
				"IntPtr.Zero was passed.".NlsNeutral());
		}

		// Mirrors the int overload but reads the angle from the native page. It rejects a zero
		// handle first.
		var rotdir = (PageRotate)(PdfiumDllImportWrapper.FPDFPage_GetRotation(page) % 360);

		switch (rotdir)
		{
			case PageRotate.Rotate90:
				return PdfPageRotation.Rot90;

			case PageRotate.Rotate180:
				return PdfPageRotation.Rot180;

			case PageRotate.Rotate270:
				return PdfPageRotation.Rot270;

			default:
				return PdfPageRotation.Normal;
		}
	}

	internal static PageRotate GetRotationValue(PdfPageRotation rotation)
	{
		// Starts from Normal, so any value outside the four named cases converts to
		// PageRotate.Normal.
		var rotationValue = PageRotate.Normal;
		switch (rotation)
		{
			case PdfPageRotation.Normal:
				rotationValue = PageRotate.Normal;
				break;

			case PdfPageRotation.Rot90:
				rotationValue = PageRotate.Rotate90;
				break;

			case PdfPageRotation.Rot180:
				rotationValue = PageRotate.Rotate180;
				break;

			case PdfPageRotation.Rot270:
				rotationValue = PageRotate.Rotate270;
				break;
		}

		return rotationValue;
	}

}
