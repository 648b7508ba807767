/*
 * Wraps one provider page owned by a PdfNativeDocument and translates between provider page
 * coordinates and a logical space whose Y axis is flipped against the crop box height. Loading and
 * unloading go through the owning document, which skips pages already in the requested state.
 * GetAnnotations loads the page, keeps supported annotations, converts and clips their rectangles
 * to the crop box, and drops those left empty.
 */
using RENVETIX.ElsaTia.Common.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Pdf;

public class PdfNativePage : IPdfNativePage
{
    private readonly PdfNativeDocument Document;
    public IPdfProviderPage ProviderPage { get; private set; }

    internal PdfNativePage(IPdfProviderPage providerPage, PdfNativeDocument document)
    {
        Contract.RequiresNotNull(providerPage, nameof(providerPage));
        Contract.RequiresNotNull(document, nameof(document));

        ProviderPage = providerPage;
        Number = ProviderPage.Number;
        Document = document;
    }

    public double Height => ProviderPage.Height;
    public double Width => ProviderPage.Width;
    public int Number { get; }
    public PdfPageInfo PageInfo => new PdfPageInfo(Number, new Geometry.Size(Width, Height),
                                                    ProviderPage.Rotation);
    public bool IsLoaded => ProviderPage.IsLoaded;
    public Geometry.Rect MediaBox => ProviderPage.MediaBox;
    public Geometry.Rect CropBox => ProviderPage.CropBox;

    public void Load()
    {
        Document.LoadPage(this);
    }
    public void Unload()
    {
        Document.UnloadPage(this);
    }

    public Geometry.Point DeviceToPage(Geometry.Rect deviceRect, Geometry.Point devicePoint)
    {
        var p = ProviderPage.DeviceToPage(deviceRect, devicePoint);
        return PageToLogical(p);
    }

    public Geometry.Point LogicalToPage(Geometry.Point logicalPoint)
    {
        // This is the same flip as PageToLogical, so the two undo each other: with a crop box
        // height of 800, (10, 300) maps to (10, 500) and back to (10, 300).
        return new Geometry.Point(logicalPoint.X, CropBox.Height - logicalPoint.Y);
    }

    public Geometry.Rect PageToDevice(Geometry.Size devicePageSize, Geometry.Rect pageRect)
    {
        var deviceArea = new Geometry.Rect(devicePageSize);
        var topLeft = PageToDevice(deviceArea, pageRect.TopLeft);
        var bottomRight = PageToDevice(deviceArea, pageRect.BottomRight);
        return new Geometry.Rect(topLeft, bottomRight);
    }

    public Geometry.Point PageToLogical(Geometry.Point pagePoint)
    {
        return new Geometry.Point(pagePoint.X, CropBox.Height - pagePoint.Y);
    }

    public Geometry.Point PageToDevice(Geometry.Rect deviceRect, Geometry.Point pagePoint)
    {
        // The Y flip is applied to pagePoint before the provider call, so the provider receives
        // flipped coordinates.
        var p = new Geometry.Point(pagePoint.X, CropBox.Height - pagePoint.Y);
        return ProviderPage.PageToDevice(deviceRect, p);
    }

    public int TextLength => ProviderPage.TextLength;

    public string GetText()
    {
        return ProviderPage.GetText();
    }

    public List<PdfAnnotationModel> GetAnnotations()
    {
        // Loading does nothing when the page is already loaded, and the page is not unloaded
        // afterwards.
        Load();
        var supportedAnnotationModels = new List<PdfAnnotationModel>();

        foreach (PdfAnnotationModel pdfAnnotationModel in ProviderPage.GetAnnotations())
        {
            // Page is set on every supported annotation, even one dropped below for lying outside
            // the crop box.
            if (pdfAnnotationModel.IsSupportedAnnotation)
            {
                //Set the "Page" property of the pdfAnnotationModel
                pdfAnnotationModel.Page = this;
                Geometry.Rect annotationRect;

                Geometry.Rect rect = pdfAnnotationModel.Rectangle;
                // A zero-size rectangle with a related annotation borrows the related annotation's
                // rectangle, converted with the same flip.
                if (rect.Width == 0 && rect.Height == 0 && pdfAnnotationModel.RelatedAnnotation != null)
                {
                    annotationRect = this.PageToLogical(pdfAnnotationModel.RelatedAnnotation.Rectangle);
                }
                else
                {
                    annotationRect = this.PageToLogical(pdfAnnotationModel.Rectangle);
                }

                // Clip to the crop box: with width 600 and height 800, a logical rectangle with
                // left -20, top 100, right 80 and bottom 130 becomes Rect(0, 100, 80, 30); if no
                // positive width or height remains, the annotation is dropped.
                double left = Math.Max(annotationRect.Left, 0);
                double top = Math.Max(annotationRect.Top, 0);
                double right = Math.Min(annotationRect.Right, this.CropBox.Width);
                double bottom = Math.Min(annotationRect.Bottom, this.CropBox.Height);
                if (right > left && bottom > top)
                {
                    annotationRect = new Geometry.Rect(left, top, right - left, Math.Abs(bottom - top));
                    pdfAnnotationModel.Rectangle = annotationRect;

                    List<Geometry.Rect> rectangles = new List<Geometry.Rect>();
                    if (pdfAnnotationModel.Areas != null)
                    {
                        // Areas still holds the constructor's unconverted rectangle plus any added
                        // areas; each one is converted and clipped the same way, and those left
                        // empty are discarded.
                        foreach (Geometry.Rect r in pdfAnnotationModel.Areas)
                        {
                            annotationRect = this.PageToLogical(r);

                            left = Math.Max(annotationRect.Left, 0);
                            top = Math.Max(annotationRect.Top, 0);
                            right = Math.Min(annotationRect.Right, this.CropBox.Width);
                            bottom = Math.Min(annotationRect.Bottom, this.CropBox.Height);
                            if (right > left && bottom > top)
                            {
                                annotationRect = new Geometry.Rect(left, top, right - left, Math.Abs(bottom - top));

                                rectangles.Add(annotationRect);
                            }
                        }
                    }

                    // The new list replaces Areas, so a model whose Areas was null leaves with an
                    // empty list.
                    pdfAnnotationModel.Areas = rectangles;

                    supportedAnnotationModels.Add(pdfAnnotationModel);
                }
            }
        }
        return supportedAnnotationModels;
    }

    public Geometry.Rect[] GetSelectionRectangles()
    {
        // Provider rectangles pass through the private PageToLogical, which flips only the Y of
        // the origin and keeps width and height.
        return ProviderPage.GetSelectionRectangles().Select(r => PageToLogical(r)).ToArray();
    }

    public Geometry.Rect[] GetCharacterRectangles()
    {
        return ProviderPage.GetCharacterRectangles().Select(r => PageToLogical(r)).ToArray();
    }

    public Geometry.Rect[] GetImageRectangles()
    {
        return ProviderPage.GetImageRectangles().Select(r => PageToLogical(r)).ToArray();
    }

    private Geometry.Rect PageToLogical(Geometry.Rect rect)
    {
        // With a crop box height of 800, Rect(100, 700, 50, 20) becomes Rect(100, 100, 50, 20).
        return new Geometry.Rect(rect.X, CropBox.Height - rect.Y, rect.Width, rect.Height);
    }
    #region IDisposable Support
    private bool disposedValue; // To detect redundant calls

    protected virtual void Dispose(bool disposing)
    {
        if (!disposedValue)
        {
            if (disposing)
            {
                // Disposal only unloads the page through the document; the flag makes a second
                // call do nothing.
                Unload();
            }

            disposedValue = true;
        }
    }

    public void Dispose()
    {
        Dispose(true);
    }
    #endregion
}
