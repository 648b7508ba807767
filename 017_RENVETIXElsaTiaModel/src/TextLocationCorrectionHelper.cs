using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model
{
    public static class TextLocationCorrectionHelper
    {
        public enum CorrectionType
        {
            None,
            MoveEndToEndOfPreviousPage
        }

        /// <summary>
        /// Detects a location ending at index 0 of a page after page 1 that spans more than one
        /// page, meaning the end really belongs to the previous page.
        /// </summary>
        public static CorrectionType ShouldASpecialErrorCaseBeHandled(IPDFTextLocation location)
        {
            if (location.LastIndex == 0 && location.LastPage > 1 && location.FirstPage < location.LastPage)
            {
                return CorrectionType.MoveEndToEndOfPreviousPage;
            }
            return CorrectionType.None;
        }

        /// <summary>
        /// Returns the location unchanged for None; a null document also leaves it unchanged.
        /// </summary>
        public static PDFTextLocation CorrectLocation(PDFTextLocation location, CompactPdfDocumentWithLocations document, CorrectionType correctionType)
        {
            PDFTextLocation result = location;
            switch (correctionType)
            {
                case CorrectionType.None:
                    break;
                case CorrectionType.MoveEndToEndOfPreviousPage:
                    result = HandleErrorCaseMoveEndToEndOfPreviousPage(location, document);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Special Error case that can happen in some PDFs
        /// The text location points to the last character of the last page in the Quotation
        /// That means the LasTextIndex would be 0 and Pagenumber is not the First Page Number in the document.
        /// We then correct the text location so that it points now to the last char of the previous page
        /// </summary>
        public static PDFTextLocation HandleErrorCaseMoveEndToEndOfPreviousPage(PDFTextLocation textLocation, CompactPdfDocumentWithLocations document)
        {
            if (document == null)
            {
                return textLocation;
            }

            // Same test as ShouldASpecialErrorCaseBeHandled, repeated so this method works when
            // called directly.
            if (textLocation.LastIndex == 0 && textLocation.LastPage > 1 && textLocation.FirstPage < textLocation.LastPage)
            {
                // LastPage is greater than 1 here, so the previous page number is at least 1.
                var previousPage = document.GetPage(textLocation.LastPage - 1);

                var firstPage = document.GetStartPage(textLocation);
                var validatedFirstIndex = firstPage.ValidateTextStart(textLocation.FirstIndex);
                // Uses the previous page's text length as the end and lets the page clamp it, so
                // the quotation ends at that page's last character; for example, first page 2 and
                // end page 5 at index 0 become end page 4 at its last valid index.
                var validatedLastIndex = previousPage.ValidateTextEnd(previousPage.TextLength);
                var correctedTextLocation = new PDFTextLocation(textLocation.FirstPage, validatedFirstIndex, previousPage.Number, validatedLastIndex);
                return correctedTextLocation;
            }
            return textLocation;
        }
    }
}
