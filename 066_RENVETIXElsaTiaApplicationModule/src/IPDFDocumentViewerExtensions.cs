using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.BusinessFramework.PDF.Services;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.UI.Documents.Viewer;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
    /// <summary>
    /// Provides extension methods for <see cref="IPDFDocumentViewer"/>.
    /// </summary>
    internal static class IPDFDocumentViewerExtensions
    {
        /// <summary>
        /// Finds an adequate location for a <see cref="Point"/> change by calling
        /// <see cref="IPDFDocumentViewer.FindAdequateLocation(IPDFLocation, Point)"/>.
        /// </summary>
        /// <param name="viewer">The receiving object.</param>
        /// <param name="referenceLocation">The location to use as information reference.</param>
        /// <param name="originalPosition">The position from which the location changes.</param>
        /// <param name="horizontalChange">The horizontal change.</param>
        /// <param name="verticalChange">The vertical change.</param>
        /// <returns>An adequate <see cref="IPDFLocation"/> for the change.</returns>
        internal static IPDFLocation FindAdequateLocation(this IPDFDocumentViewer viewer, Point originalPosition, IPDFLocation referenceLocation, double horizontalChange, double verticalChange)
        {
            // Point is a value type, so Offset changes only the local copy and leaves the caller's
            // originalPosition as it was.
            var newPosition = originalPosition;
            newPosition.Offset(horizontalChange, verticalChange);
            // Example: with an original position (10, 20) and changes of 5 and -3, the location is
            // looked up at (15, 17).
            return viewer.FindAdequateLocation(referenceLocation, newPosition);
        }

        public static ITextualContentIterator GetTextualContentIterator(this IPDFDocumentViewer viewer, ILocation location)
        {
            // Only PDF text locations can be iterated; any other location kind, or null, gives
            // null instead of an iterator.
            if (location is not IPDFTextLocation pdfLocation)
            {
                return null;
            }

            // This cast throws when the viewer's document model is not a CompactPdfDocument.
            return new PDFTextContentIterator((CompactPdfDocument)viewer.DocumentModel, pdfLocation);
        }
    }
}
