/*
 * Converts imported legacy PDF locations into text or graphic locations for the current model and
 * hands each result back to its pending entry. The constructor loads two views of the same medium:
 * a native PDF document and a compact page model with locations. Convert sends each entry down one
 * of two paths depending on the width of its bounding rectangle. Graphic conversion maps the
 * rectangle corners through a page's PageToLogical. Text conversion may first recompute character
 * indices from index rectangles, then asks the compact model to build the location. Dispose
 * releases the native document, so callers dispose the mapper after converting.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.ProjectImport;
using PointConverter = RENVETIX.ElsaTia.Common.Geometry.PointConverter;
using RectConverter = RENVETIX.ElsaTia.Common.Geometry.RectConverter;

namespace RENVETIX.ElsaTia.Legacy
{
    public class PDFLocationMapper : IDisposable
    {
        /// <summary>
        /// Set by the first Dispose call, so later calls release nothing a second time.
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// Native document loaded from the medium's current content; it is the only resource
        /// Dispose releases.
        /// </summary>
        private IPdfNativeDocument Pdf { get; set; }
        /// <summary>
        /// Compact page model that the text and graphic paths use for page lookup, coordinate
        /// mapping and index lookup; it is null if the loaded model is not of this type.
        /// </summary>
        private CompactPdfDocumentWithLocations CompactPdf { get; }

        /// <summary>
        /// Runs the PDF document model load for the medium within the given work unit and downcasts
        /// the result; the as cast yields null instead of throwing when the loaded model has
        /// another type.
        /// </summary>
        public static CompactPdfDocumentWithLocations LoadCompactPdf(ProjectSession projectSession, Medium medium, Model.Core.WorkUnit wu)
        {
            var loadCompactPdfAction = new LoadPDFDocumentModelAction(new MediaAccessor(projectSession, medium), projectSession);
            var rawCompactPdf = loadCompactPdfAction.Execute(wu);
            return rawCompactPdf as CompactPdfDocumentWithLocations;
        }

        /// <summary>
        /// Opens read access to the medium's current content and loads the file inside the
        /// WithReadableFileDo callback, capturing the document in a local; the result stays null
        /// unless that callback runs.
        /// </summary>
        public static IPdfNativeDocument LoadPdf(ProjectSession projectSession, Medium medium)
        {
            var ca = projectSession.GetContentReadAccess(medium.CurrentContentHandle);
            IPdfNativeDocument Pdf = null;
            ca.WithReadableFileDo(fi =>
            {
                Pdf = PdfFactory.Current.LoadDocument(fi.FullName);
            });


            return Pdf;
        }

        /// <summary>
        /// Loads the native document first, then the compact model, both from the same session and
        /// medium.
        /// </summary>
        public PDFLocationMapper(ProjectSession projectSession, Medium medium, Model.Core.WorkUnit wu)
        {
            Pdf = LoadPdf(projectSession, medium);
            CompactPdf = LoadCompactPdf(projectSession, medium, wu);
        }

        /// <summary>
        /// A null collection is rejected by the contract check, and an empty one does nothing. Each
        /// entry receives its converted location through AcceptLocation, in enumeration order.
        /// </summary>
        public void Convert(IEnumerable<PendingPDFLocationLayerEntry> locationEntries)
        {
            Contract.RequiresNotNull(locationEntries, nameof(locationEntries));

            foreach (var entry in locationEntries)
            {
                var legacyLocation = entry.Location;
                PDFLocation l;
                // A near-zero width marks a text selection: width 0 goes to ConvertTextLocation,
                // while width 0.5 goes to ConvertGraphicLocation.
                if (legacyLocation.BoundingRectangle.Width < 1e-3)
                    l = ConvertTextLocation(legacyLocation);
                else
                    l = ConvertGraphicLocation(legacyLocation);

                entry.AcceptLocation(l);

            }
        }


        /// <summary>
        /// Builds a graphic location from the legacy bounding rectangle by mapping its bottom-left
        /// and top-right corners into logical coordinates of one page of the compact model.
        /// </summary>
        private PDFGraphicLocation ConvertGraphicLocation(A7ImportPDFLocation legacyLocation)
        {

            // Clamps the page used for mapping into the document: with 5 pages, FirstPage 3 stays
            // 3, 0 becomes 1 and 9 becomes 5.
            int currentPage = 1;
            var pageCount = CompactPdf.Pages.Count;
            if (legacyLocation.FirstPage.IsBetween(1, pageCount))
                currentPage = legacyLocation.FirstPage;
            else
                if (legacyLocation.FirstPage < 1)
                currentPage = 1;
            else
                currentPage = pageCount;

            var page = CompactPdf.GetPage(currentPage);
            // Each corner is taken from its own conversion of the rectangle and mapped separately,
            // and the result rectangle is rebuilt from the two mapped points.
            var bottomLeft = RectConverter.Convert(legacyLocation.BoundingRectangle).BottomLeft;
            var topRight = RectConverter.Convert(legacyLocation.BoundingRectangle).TopRight;
            var newBottomLeft = page.PageToLogical(bottomLeft);
            var newTopRight = page.PageToLogical(topRight);
            return new PDFGraphicLocation(legacyLocation.FirstPage, new Common.Geometry.Rect(newBottomLeft, newTopRight));
        }

        /// <summary>
        /// Same conversion as ConvertGraphicLocation, but backed by the native document: the page
        /// is clamped against its page count, loaded, and its PageToLogical maps the corners.
        /// </summary>
        private PDFGraphicLocation ConvertGraphicLocationFpdf(A7ImportPDFLocation legacyLocation)
        {

            int currentPage = 1;
            var pageCount = Pdf.PageCount;
            if (legacyLocation.FirstPage.IsBetween(1, pageCount))
                currentPage = legacyLocation.FirstPage;
            else
                if (legacyLocation.FirstPage < 1)
                currentPage = 1;
            else
                currentPage = pageCount;

            var page = Pdf.GetPage(currentPage);
            // The page is loaded before its CropBox and PageToLogical are used.
            page.Load();
            var pageOffset = new System.Windows.Point(page.CropBox.X, page.CropBox.Y);
            var pageH = page.CropBox.Height;
            var pageW = page.CropBox.Width;
            var bottomLeft = RectConverter.Convert(legacyLocation.BoundingRectangle).BottomLeft;
            var topRight = RectConverter.Convert(legacyLocation.BoundingRectangle).TopRight;
            var newBottomLeft = page.PageToLogical(bottomLeft);
            var newTopRight = page.PageToLogical(topRight);
            return new PDFGraphicLocation(legacyLocation.FirstPage, new Common.Geometry.Rect(newBottomLeft, newTopRight));
        }

        /// <summary>
        /// Builds a text location spanning from the first page and index to the last page and
        /// index. The stored legacy indices are used unless both index rectangles have width, in
        /// which case the indices are recomputed from where those rectangles fall in the compact
        /// model's text.
        /// </summary>
        private PDFTextLocation ConvertTextLocation(A7ImportPDFLocation legacyLocation)
        {
            var firstPage = legacyLocation.FirstPage;
            var firstIndexRect = legacyLocation.FirstIndexRectangle;
            var firstIndex = legacyLocation.FirstIndex;

            var lastPage = legacyLocation.LastPage;
            var lastIndexRect = legacyLocation.LastIndexRectangle;
            var lastIndex = legacyLocation.LastIndex;

            // Recalculation is skipped when the location prefers its stored indices or when either
            // index rectangle has zero width.
            if (!legacyLocation.PreferGivenIndex && firstIndexRect.Width != 0 && lastIndexRect.Width != 0)
            {

                var firstPageModelPage = CompactPdf.GetPage(firstPage);
                var lastPageModelPage = CompactPdf.GetPage(lastPage);

                // convert from UI-rectangle -> model-Rectangle
                var uiBottomLeftP = firstIndexRect.BottomLeft;
                var uiTopRightP = firstIndexRect.TopRight;

                // Each point is converted from Windows to common geometry for PageToLogical and
                // back again, so the rectangle can be built as a System.Windows.Rect and then
                // converted once more for GetIndex.
                var modelBottomLeft = PointConverter.Convert(firstPageModelPage.PageToLogical(PointConverter.Convert(uiBottomLeftP)));
                var modelTopRight = PointConverter.Convert(firstPageModelPage.PageToLogical(PointConverter.Convert(uiTopRightP)));
                var modelFirstIndexRect = new System.Windows.Rect(modelBottomLeft, modelTopRight);

                // convert from UI-rectangle -> model-Rectangle
                var lastUIBottomLeftP = lastIndexRect.BottomLeft;
                var lastUITopRightP = lastIndexRect.TopRight;

                var lastModelBottomLeft = PointConverter.Convert(lastPageModelPage.PageToLogical(PointConverter.Convert(lastUIBottomLeftP)));
                var lastModelTopRight = PointConverter.Convert(lastPageModelPage.PageToLogical(PointConverter.Convert(lastUITopRightP)));
                var lastModelIndexRect = new System.Windows.Rect(lastModelBottomLeft, lastModelTopRight);

                // now get the indices the model considers for our two rectangles
                firstIndex = firstPageModelPage.GetIndex(RectConverter.Convert(modelFirstIndexRect)) ?? 1;
                lastIndex = lastPageModelPage.GetIndex(RectConverter.Convert(lastModelIndexRect)) ?? lastPageModelPage.TextLength;
                // Order is only compared on a single page; for example, first 40 and last 12
                // become 12 and 40. Across pages the indices are left as found.
                if (firstPage == lastPage && firstIndex > lastIndex)
                {
                    var tmp = firstIndex;
                    firstIndex = lastIndex;
                    lastIndex = tmp;
                }
                // The recomputed indices are written back into the legacy location passed in, so
                // the caller's object changes.
                legacyLocation.FirstIndex = firstIndex;
                legacyLocation.LastIndex = lastIndex;
            }

            // Pages and indices reach the compact model as stored or as recomputed above; pages
            // are not clamped on this path.
            var answer = CompactPdf.CreateTextLocation(firstPage, firstIndex, lastPage, lastIndex, true);
            return answer;
        }


        /// <summary>
        /// Releases the native document once; with disposing false, only the flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (Pdf != null) Pdf.Dispose();
                }

                disposedValue = true;
            }
        }


        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
        }
    }
}
