/*
 * Renders one native PDF page into a bitmap for printing. It also tells the base page builder
 * which quotation annotations show on this page and which carry on past it.
 */
using RENVETIX.ElsaTia.BusinessFramework.PDF;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Model.PDF.PageModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.Printing;
using RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Imaging;
using PageLayout = RENVETIX.ElsaTia.UI.Documents.Printing.Layout.PageLayout;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Printing;

public class PdfPrintPageBuilder : VisualPageBuilder
{
    public IPdfNativePage Page { get; set; }

    internal PdfPrintPageBuilder(PdfPrintDocumentBuilder documentBuilder, IReadOnlyCollection<AnnotationGroup> annotationGroups, PageLayout pageLayout, IPdfNativePage page) : base(documentBuilder, annotationGroups, pageLayout, page.Number)
    {
        Page = page;
    }


    protected override BitmapSource RenderDocumentBitmap()
    {
        if (Page == null)
        {
            return null;
        }

        Page.Load();

        // The bitmap is the document area scaled from 96 DPI to the print DPI. A 500-unit-wide
        // area at 300 DPI gives 500 × 3.125 = 1562.5, which Convert.ToInt32 rounds to 1562.
        var widthD = PageLayout.DocumentAreaBounds.Width;
        var heightD = PageLayout.DocumentAreaBounds.Height;

        var dpi = DocumentBuilder.DotsPerInch;
        var ratio = (dpi / 96d);

        var width = Convert.ToInt32(widthD * ratio);
        var height = Convert.ToInt32(heightD * ratio);

        WriteableBitmap writableBitmap = Utilities.CreateBitmap(width, height, dpi, dpi);

        if (writableBitmap == null)
        {
            return null;
        }

        // The back buffer is written only while the bitmap is locked. The dirty rect covers the
        // whole bitmap so WPF presents the new pixels, and Unlock sits in finally so a failed
        // render never leaves the bitmap locked.
        writableBitmap.Lock();
        try
        {
            nint backBuffer = writableBitmap.BackBuffer;

            // Only PdfNativePage instances are rendered, with annotations included; any other page
            // type returns the bitmap without drawing into it.
            if (Page != null && Page is PdfNativePage)
            {
                PdfiumProviderVisualizer.Render(Page, 0, 0, writableBitmap.PixelWidth, writableBitmap.PixelHeight, writableBitmap.PixelWidth, writableBitmap.PixelHeight, backBuffer, PdfPageRenderOption.Annotations);
            }

            writableBitmap.AddDirtyRect(new Int32Rect(0, 0, writableBitmap.PixelWidth, writableBitmap.PixelHeight));
        }
        finally
        {
            writableBitmap.Unlock();
        }

        return writableBitmap;
    }

    protected override bool IsSerpentVisible(FullQuotationAnnotation annotation)
    {
        PDFLocation pdfLocation = annotation.Quotation.Location as PDFLocation;
        // True on every page for which IsBetween holds against the location's first and last page.
        return Page.Number.IsBetween(pdfLocation.FirstPage, pdfLocation.LastPage);
    }

    protected override bool ExceedsPage(FullQuotationAnnotation annotation)
    {
        PDFLocation pdfLocation = annotation.Quotation.Location as PDFLocation;
        // True when the quotation ends on a later page, so it continues past the bottom of this
        // one.
        return pdfLocation.LastPage > Page.Number;
    }
}
