/*
 * Declares P/Invoke entry points into the native pdfium library as static methods that the other
 * provider classes call directly. Each import takes or returns raw handles as IntPtr, and the
 * caller owns those handles. The caller must release each one with the matching close or destroy
 * call: a page with FPDF_ClosePage, a document with FPDF_CloseDocument, a bitmap with
 * FPDFBitmap_Destroy. The library has to be initialised with FPDF_InitLibraryWithConfig before any
 * other call and torn down with FPDF_DestroyLibrary at the end. One managed helper picks between
 * two signatures of the same native string getter, according to how wide a C unsigned long is on
 * the platform.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace RENVETIX.ElsaTia.Common.Pdf.Provider
{
    public class PdfiumDllImportWrapper
    {
        /// <summary>
        /// Bare library name; the .NET loader adds the platform prefix and extension when probing,
        /// so this constant resolves to pdfium.dll on Windows and libpdfium.so or libpdfium.dylib
        /// elsewhere.
        /// </summary>
        private const string PdfiumDll = "pdfium";

        /// <summary>
        /// Must run once before any other pdfium call; the config struct is passed by reference
        /// because the native side reads it through a pointer.
        /// </summary>
        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FPDF_InitLibraryWithConfig(ref FPDF_LIBRARY_CONFIG config);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void FPDF_DestroyLibrary();

        /// <summary>
        /// Both arguments must be NUL-terminated byte strings, since the native side reads them as
        /// C strings; a zero return means the file could not be opened or parsed.
        /// </summary>
        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr FPDF_LoadDocument([In] byte[] path, [In] byte[] password);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void FPDF_CloseDocument(IntPtr document);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int FPDF_GetPageCount(IntPtr document);

        /// <summary>
        /// Reads a page's size without loading the page; returns zero on failure, which callers
        /// treat as a size of 0 by 0.
        /// </summary>
        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int FPDF_GetPageSizeByIndex(IntPtr document, int page_index, out double width, out double height);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int FPDFPage_GetRotation(IntPtr page);

        /// <summary>
        /// Each non-zero page handle returned here must later be released with FPDF_ClosePage.
        /// </summary>
        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr FPDF_LoadPage(IntPtr document, int pageIndex);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void FPDF_ClosePage(IntPtr page);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern double FPDF_GetPageWidth(IntPtr page);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern double FPDF_GetPageHeight(IntPtr page);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FPDFPage_GetCropBox(IntPtr page, out float left, out float bottom, out float right, out float top);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FPDFPage_GetMediaBox(IntPtr page, out float left, out float bottom, out float right, out float top);

        /// <summary>
        /// Maps a point in page space to integer pixel coordinates inside the display rectangle
        /// starting at (start_x, start_y) with size (size_x, size_y), turned by rotate;
        /// FPDF_DeviceToPage below does the reverse mapping.
        /// </summary>
        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void FPDF_PageToDevice(IntPtr page, int start_x, int start_y, int size_x, int size_y, int rotate, double page_x, double page_y, out int device_x, out int device_y);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void FPDF_DeviceToPage(IntPtr page, int start_x, int start_y, int size_x, int size_y, int rotate, int device_x, int device_y, out double page_x, out double page_y);

        /// <summary>
        /// result is a caller-allocated unmanaged buffer that receives UTF-16 code units; the
        /// return value is the number of characters written, including the trailing terminator.
        /// </summary>
        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int FPDFText_GetText(IntPtr text_page, int start_index, int count, IntPtr result);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr FPDFText_LoadPage(IntPtr page);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int FPDFText_CountChars(IntPtr textPage);

        /// <summary>
        /// Returns one UTF-16 code unit per character index, widened to uint; valid indexes run
        /// from 0 to FPDFText_CountChars minus one.
        /// </summary>
        [DllImport(PdfiumDll, CharSet = CharSet.Unicode)]
        public static extern uint FPDFText_GetUnicode(IntPtr textPage, int index);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void FPDFText_GetCharBox(IntPtr text_page, int index, out double left, out double right, out double bottom, out double top);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int FPDFPage_CountObjects(IntPtr page);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int FPDFPageObj_GetType(IntPtr pageObject);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr FPDFPage_GetObject(IntPtr page, int index);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void FPDFPageObj_GetBounds(IntPtr pageObject, out float left, out float bottom, out float right, out float top);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int FPDFPage_GetAnnotCount(IntPtr page);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern FPDF_ANNOTATION FPDFPage_GetAnnot(IntPtr page, int index);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void FPDFPage_CloseAnnot(FPDF_ANNOTATION annotation);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int FPDFAnnot_GetSubtype(IntPtr annot);

        [DllImport(PdfiumDll, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int FPDFAnnot_GetValueType(IntPtr annot, string key);

        /// <summary>
        /// The native length and return type are a C unsigned long, which is 32 bits on Windows and
        /// in any 32-bit process but 64 bits on other 64-bit systems, so this helper forwards to
        /// whichever import matches that width.
        /// </summary>
        public static ulong FPDFAnnot_GetStringValue(IntPtr annotation, IntPtr key, StringBuilder value, ulong length)
        {
            if (IntPtr.Size == 4 || RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                // In this branch a length above uint.MaxValue is clamped, e.g. 5000000000 becomes
                // 4294967295, and the uint result is widened back to ulong on return.
                return FPDFAnnot_GetStringValue32(annotation, key, value, (uint)Math.Min(length, uint.MaxValue));
            }
            return FPDFAnnot_GetStringValue64(annotation, key, value, length);
        }

        /// <summary>
        /// Both imports bind the same native entry point and differ only in the width of length and
        /// return value; they are private so callers go through the dispatching helper above.
        /// </summary>
        [DllImport(PdfiumDll, EntryPoint = "FPDFAnnot_GetStringValue", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern uint FPDFAnnot_GetStringValue32(IntPtr annotation, IntPtr key, StringBuilder value, uint length);

        [DllImport(PdfiumDll, EntryPoint = "FPDFAnnot_GetStringValue", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern ulong FPDFAnnot_GetStringValue64(IntPtr annotation, IntPtr key, StringBuilder value, ulong length);

        [DllImport(PdfiumDll, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FPDFAnnot_GetRect(IntPtr annot, out FS_RECTF rect);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr FPDFAnnot_GetLinkedAnnot(IntPtr annot, IntPtr key);

        /// <summary>
        /// Fills r, g, b and a with components in 0..255 for the chosen color type; false means the
        /// annotation has no color of that type.
        /// </summary>
        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool FPDFAnnot_GetColor(IntPtr annot, FPDFAnnotationColorType colorType, out uint r, out uint g, out uint b, out uint a);

        /// <summary>
        /// Passing a zero bookmark returns the first top-level outline entry; zero comes back when
        /// there is no child.
        /// </summary>
        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr FPDFBookmark_GetFirstChild(IntPtr document, IntPtr bookmark);

        /// <summary>
        /// Called twice by the document class: first with a null buffer and zero length to learn
        /// the required size, then with a buffer of that size.
        /// </summary>
        [DllImport(PdfiumDll, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int FPDFBookmark_GetTitle(IntPtr bookmark, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder buffer, int buflen);

        [DllImport(PdfiumDll, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr FPDFBookmark_GetNextSibling(IntPtr document, IntPtr bookmark);

        [DllImport(PdfiumDll, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr FPDFBookmark_GetDest(IntPtr document, IntPtr bookmark);

        /// <summary>
        /// Returns a zero-based page index, or -1 when the destination cannot be resolved.
        /// </summary>
        [DllImport(PdfiumDll, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int FPDFDest_GetDestPageIndex(IntPtr document, IntPtr dest);

        /// <summary>
        /// With first_scan set to zero, pdfium allocates the pixel memory itself; the returned
        /// bitmap must be freed with FPDFBitmap_Destroy.
        /// </summary>
        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr FPDFBitmap_CreateEx(int width, int height, int format, IntPtr first_scan, int stride);

        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void FPDFBitmap_Destroy(IntPtr bitmap);

        /// <summary>
        /// Draws the loaded page into the bitmap area starting at (startX, startY) with size
        /// (sizeX, sizeY); rotate and flags go to the native renderer unchanged.
        /// </summary>
        [DllImport(PdfiumDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void FPDF_RenderPageBitmap(IntPtr bitmap, IntPtr page, int startX, int startY, int sizeX, int sizeY, int rotate, int flags);
    }
}
