/*
 * Declares what a PDF document viewer offers inside this assembly: the loaded document model and
 * bookmark panel visibility, point and rectangle conversion between the WinPDF and logical
 * coordinate spaces, hit-testing of logical points into PDF locations, annotation and caret
 * bounds, caret placement, text retrieval for a location, and handling of a selected bookmark.
 */
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;


namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF {
  internal interface IPDFDocumentViewer {
    CompactPdfDocumentWithLocations DocumentModel { get; }

    bool ShowBookmarkControl { get; set; }

    /// <summary>
    /// Each conversion takes a page number, and the Point and Rect overloads come in opposite
    /// pairs, WinPDF to logical and back.
    /// </summary>
    Point ConvertWinPDFToLogical(Point point, int pageNumber);
    Point ConvertLogicalToWinPDF(Point point, int pageNumber);
    Rect ConvertWinPDFToLogical(Rect rectangle, int pageNumber);
    Rect ConvertLogicalToWinPDF(Rect rectangle, int pageNumber);

    IPDFLocation GetGraphicLocationClippedToPageFromLogicalPoint(int? pageNumberToRestrictTo, Point point);

    AnnotationBounds GetAnnotationBounds(IPDFLocation location);
    AnnotationBounds GetCaretBounds(IPDFTextLocation location);

    Rect LogicalRectangleForPage(int pn);

    IPDFGraphicLocation GetGraphicLocationFromLogicalPoint(Point point);
    void SetCaret(IPDFTextLocation location, bool makeVisible, bool rememberPositionOnly);
    IPDFLocation GetBoundingLocationFor(IPDFLocation startLocation, IPDFLocation currentLocation);

    IPDFLocation FindAdequateLocation(IPDFLocation referenceLocation, Point point);
    string GetText(IPDFLocation location);

    ILocation LocationToBeExpandedOnShift();
    bool IsLogicalPointWithinDocumentArea(Point originalPosition);

    void BookmarkControl_BookmarkSelected(PdfBookmark bookmark);

  }
}
