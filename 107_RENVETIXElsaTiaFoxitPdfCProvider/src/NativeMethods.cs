/*
 * Declares P/Invoke signatures for functions exported by fpdfsdk.dll: library setup, document and
 * page loading, bitmap rendering, coordinate conversion, text extraction and page-object queries.
 * The load functions return typed handle wrappers that later calls take as input, while the close
 * and destroy functions take raw IntPtr values. A page handle comes from FPDF_LoadPage on a
 * document handle, and a text handle comes from FPDFText_LoadPage on a page handle, so each level
 * depends on the one above it.
 */
using System;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.FoxitPdfCProvider
{
    /// <summary>
    /// With best-fit mapping off and ThrowOnUnmappableChar on, an LPStr string argument that holds
    /// a character the ANSI code page cannot represent throws during marshalling, instead of having
    /// that character replaced by a look-alike.
    /// </summary>
    [System.Runtime.InteropServices.BestFitMapping(false, ThrowOnUnmappableChar = true)]
    internal static class NativeMethods
    {
        #region Utility Methods
        /// <summary>
        /// No CallingConvention is given on any import, so every one uses the DllImport default,
        /// Winapi, which is stdcall on 32-bit Windows.
        /// </summary>
        [DllImport("fpdfsdk.dll")]
        internal static extern void FPDF_InitLibrary(IntPtr hInstance);

        [DllImport("fpdfsdk.dll")]
        internal static extern void FPDF_SetModulePath(
            [MarshalAs(UnmanagedType.LPStr)]
            string moduleName,
            [MarshalAs(UnmanagedType.LPStr)]
            string folderName);

        [DllImport("fpdfsdk.dll")]
        internal static extern void FPDF_UnlockDLL(
            [MarshalAs(UnmanagedType.LPStr)]
            string licenseId,
            [MarshalAs(UnmanagedType.LPStr)]
            string unlockCode);

        [DllImport("fpdfsdk.dll")]
        internal static extern void FPDF_DestroyLibrary();

        [DllImport("fpdfsdk.dll")]
        internal static extern ErrorCode FPDF_GetLastError();

        #endregion

        #region Document Methods

        /// <summary>
        /// filename and password are sent as ANSI strings, so a path with characters outside the
        /// code page throws before the native call is made.
        /// </summary>
        [DllImport("fpdfsdk.dll")]
        internal static extern FpdfDocumentHandle FPDF_LoadDocument(
            [MarshalAs(UnmanagedType.LPStr)]
            string filename,
            [MarshalAs(UnmanagedType.LPStr)]
            string password);

        [DllImport("fpdfsdk.dll")]
        internal static extern FpdfPageHandle FPDF_LoadPage(
            FpdfDocumentHandle document,
            int pageIndex);

        /// <summary>
        /// Takes a raw IntPtr rather than the FpdfDocumentHandle that FPDF_LoadDocument returns;
        /// FPDF_ClosePage, FPDFText_ClosePage and FPDFBitmap_Destroy follow the same pattern.
        /// </summary>
        [DllImport("fpdfsdk.dll")]
        internal static extern void FPDF_CloseDocument(IntPtr document);

        [DllImport("fpdfsdk.dll")]
        internal static extern int FPDF_GetPageCount(FpdfDocumentHandle documentHandle);

        [DllImport("fpdfsdk.dll")]
        internal static extern int FPDF_GetPageSizeByIndex(
            FpdfDocumentHandle document,
            int pageIndex,
            out double width,
            out double height);

        #endregion

        #region Page & Page Rendering Methods

        /// <summary>
        /// firstScanLine and stride describe the pixel memory, with stride being the byte distance
        /// between the starts of consecutive rows; for example, a row of 800 pixels at 4 bytes each
        /// needs a stride of at least 3200.
        /// </summary>
        [DllImport("fpdfsdk.dll")]
        internal static extern FpdfBitmapHandle FPDFBitmap_CreateEx(
            int width,
            int height,
            int format,
            IntPtr firstScanLine,
            int stride);

        [DllImport("fpdfsdk.dll")]
        internal static extern void FPDFBitmap_FillRect(
            FpdfBitmapHandle bitmap,
            int left,
            int top,
            int width,
            int height,
            int red,
            int green,
            int blue,
            int alpha);

        /// <summary>
        /// Draws into a bitmap handle, while FPDF_RenderPage below draws to a device context passed
        /// as a raw IntPtr; both take the same placement, Orientation and RenderOptions arguments.
        /// </summary>
        [DllImport("fpdfsdk.dll")]
        internal static extern void FPDF_RenderPageBitmap(
            FpdfBitmapHandle bitmap,
            FpdfPageHandle page,
            int startX,
            int startY,
            int sizeX,
            int sizeY,
            FpdfPageImplementation.Orientation orientation,
            FpdfPageImplementation.RenderOptions flags);

        [DllImport("fpdfsdk.dll")]
        internal static extern void FPDF_QuickDrawPage(
            FpdfBitmapHandle bitmap,
            FpdfPageHandle page,
            int startX,
            int startY,
            int sizeX,
            int sizeY,
            FpdfPageImplementation.Orientation orientation,
            FpdfPageImplementation.RenderOptions flags);

        [DllImport("fpdfsdk.dll")]
        internal static extern void FPDFBitmap_Destroy(IntPtr handle);

        [DllImport("fpdfsdk.dll")]
        internal static extern IntPtr FPDFBitmap_GetBuffer(FpdfBitmapHandle bitmap);

        [DllImport("fpdfsdk.dll")]
        internal static extern void FPDF_RenderPage(
            IntPtr hdc,
            FpdfPageHandle page,
            int startX,
            int startY,
            int sizeX,
            int sizeY,
            FpdfPageImplementation.Orientation orientation,
            FpdfPageImplementation.RenderOptions flags);

        [DllImport("fpdfsdk.dll")]
        internal static extern void FPDF_ClosePage(IntPtr pageHandle);

        /// <summary>
        /// Maps a page-space point to device pixels for the rectangle startX, startY, sizeX, sizeY
        /// and the given rotation; FPDF_DeviceToPage does the reverse, so both need identical
        /// rectangle and rotation arguments for a point to round-trip.
        /// </summary>
        [DllImport("fpdfsdk.dll")]
        internal static extern void FPDF_PageToDevice(
            FpdfPageHandle page,
            int startX,
            int startY,
            int sizeX,
            int sizeY,
            FpdfPageImplementation.Orientation rotate,
            double pageX,
            double pageY,
            out int deviceX,
            out int deviceY);

        [DllImport("fpdfsdk.dll")]
        internal static extern void FPDF_DeviceToPage(
            FpdfPageHandle page,
            int startX,
            int startY,
            int sizeX,
            int sizeY,
            FpdfPageImplementation.Orientation rotate,
            int deviceX,
            int deviceY,
            out double pageX,
            out double pageY);

        #endregion

        #region Text Methods

        [DllImport("fpdfsdk.dll")]
        internal static extern FpdfTextHandle FPDFText_LoadPage(FpdfPageHandle page);

        [DllImport("fpdfsdk.dll")]
        internal static extern void FPDFText_ClosePage(IntPtr textPage);

        [DllImport("fpdfsdk.dll")]
        internal static extern int FPDFText_CountChars(FpdfTextHandle textPage);

        [DllImport("fpdfsdk.dll")]
        internal static extern int FPDFText_GetCharIndexByDirection(
            FpdfTextHandle textPage, int index, int direction);

        /// <summary>
        /// The StringBuilder is passed as a UTF-16 buffer of its current capacity, so the caller
        /// must set that capacity to hold count characters plus any terminator before calling.
        /// </summary>
        [DllImport("fpdfsdk.dll")]
        internal static extern int FPDFText_GetText(
            FpdfTextHandle textPage,
            int startIndex,
            int count,
            [MarshalAs(UnmanagedType.LPWStr)]
            System.Text.StringBuilder result);

        [DllImport("fpdfsdk.dll")]
        internal static extern int FPDFText_CountRects(FpdfTextHandle textPage, int startIndex, int count);

        /// <summary>
        /// The outputs come in the order left, top, right, bottom, whereas FPDFText_GetCharBox uses
        /// left, right, bottom, top and FPDFPageObj_GetBBox uses left, bottom, right, top, so
        /// callers must bind each out parameter by its position.
        /// </summary>
        [DllImport("fpdfsdk.dll")]
        internal static extern void FPDFText_GetRect(
            FpdfTextHandle textPage,
            int rectIndex,
            out double left,
            out double top,
            out double right,
            out double bottom);

        [DllImport("fpdfsdk.dll")]
        internal static extern void FPDFText_GetCharBox(
            FpdfTextHandle textPage,
            int index,
            out double left,
            out double right,
            out double bottom,
            out double top);

        #endregion

        /// <summary>
        /// Page objects are returned as raw IntPtr values rather than handle wrappers;
        /// FPDFPageObj_GetBBox, FPDFPageObj_GetType and FPDFPageObj_Free all take this pointer.
        /// </summary>
        [DllImport("fpdfsdk.dll")]
        internal static extern IntPtr FPDFPage_GetObject(FpdfPageHandle page, int index);

        [DllImport("fpdfsdk.dll")]
        internal static extern int FPDFPage_CountObject(FpdfPageHandle page);

        [DllImport("fpdfsdk.dll")]
        internal static extern void FPDFPageObj_GetBBox(IntPtr pageObject, out double left, out double bottom, out double right, out double top);

        /// <summary>
        /// The native int is read straight into PageObjectType, so a code not listed in the enum
        /// arrives as an unnamed enum value instead of failing.
        /// </summary>
        [DllImport("fpdfsdk.dll")]
        internal static extern PageObjectType FPDFPageObj_GetType(IntPtr pageObject);

        [DllImport("fpdfsdk.dll")]
        internal static extern void FPDFPageObj_Free(IntPtr pageHandle);

        #region Viewer reference methods

        [DllImport("fpdfsdk.dll")]
        internal static extern int FPDF_VIEWERREF_GetPrintArea(
            FpdfDocumentHandle document);

        [DllImport("fpdfsdk.dll")]
        internal static extern int FPDF_VIEWERREF_GetPrintClip(
            FpdfDocumentHandle document);

        #endregion
    }
}
