/*
 * Renders a PDF page through the pdfium native API into a BGRA pixel buffer. The buffer is either
 * unmanaged memory from the caller or a managed byte array filled from a temporary unmanaged
 * block. Render options are mapped onto pdfium render flags. Rendering and bitmap destruction run
 * under one static lock.
 */
using System;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Common.Pdf.Provider;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Model.PDF.PageModel;

public class PdfiumProviderVisualizer
{
    private static readonly object LockObject = new object();

    public static void Render(IPdfNativePage page, int offsetX, int offsetY, int frameWidth, int frameHeight, int width, int height, byte[] buffer, PdfPageRenderOption options)
    {
        // buffer must hold at least 4 × frameWidth × frameHeight bytes, which is the size of the
        // bitmap created over this block.
        var ptr = Marshal.AllocHGlobal(buffer.Length);
        try
        {
            Render(page, offsetX, offsetY, frameWidth, frameHeight, width, height, ptr, options);
            Marshal.Copy(ptr, buffer, 0, buffer.Length);
        }
        finally
        {
            // Frees the unmanaged block even when rendering or copying throws.
            Marshal.FreeHGlobal(ptr);
        }
    }

    public static void Render(IPdfNativePage page, int offsetX, int offsetY, int frameWidth, int frameHeight, int width, int height, nint memory, PdfPageRenderOption options)
    {
        // Each BGRA pixel takes 4 bytes.
        var stride = 4 * frameWidth;
        var bitmp = PdfiumDllImportWrapper.FPDFBitmap_CreateEx(frameWidth, frameHeight, (int)FORMATS.FPDFBitmap_BGRA, memory, stride);
        if (bitmp == IntPtr.Zero)
        {
            // Nothing is drawn when pdfium cannot create the bitmap.
            return;
        }

        // Annotations are always rendered; each option only adds flags to them.
        var rpo = RenderPageFlags.FPDF_ANNOT;

        switch (options)
        {
            case 0:
                break;
            case PdfPageRenderOption.HighQualityImage:
                rpo |= RenderPageFlags.FPDF_LCD_TEXT;
                break;
            case PdfPageRenderOption.QualityAndCollision:
                rpo |= RenderPageFlags.FPDF_PRINTING | RenderPageFlags.FPDF_OPTIMIZE_TEXT;
                break;
            case PdfPageRenderOption.HighQualityImageAndCollision:
                rpo |= RenderPageFlags.FPDF_PRINTING | RenderPageFlags.FPDF_OPTIMIZE_TEXT | RenderPageFlags.FPDF_LCD_TEXT;
                break;
        }

        // This static lock serializes every render in the process. Destroying the bitmap leaves
        // the caller's memory allocated.
        lock (LockObject)
        {
            PdfiumDllImportWrapper.FPDF_RenderPageBitmap(bitmp, page.ProviderPage.NativePage, offsetX, offsetY, width, height, 0, (int)rpo);

            PdfiumDllImportWrapper.FPDFBitmap_Destroy(bitmp);
        }
    }
}
