using System;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import.Converter
{
    /// <summary>
    /// Converter for pdf type selections, will support the creation of graphic quotations.
    /// </summary>
    public class PDFSelectionToQuotationConverter(ProjectSession projectSession, QDPXPDFSource source) : SelectionToQuotationConverter(projectSession, source)
    {
        /// <summary>
        /// Holds the source of the selection that is about to be converted
        /// </summary>
        public QDPXPDFSource? PDFSource => Source as QDPXPDFSource;

        /// <inheritdoc />
        protected override void ConvertSelectionLocation<T>(T selection, Action<T, Location> applyAction)
        {
            QDPXPDFSelection? qdpxSelection = selection as QDPXPDFSelection;
            // Selections of other types are skipped silently, without any warning.
            if (qdpxSelection == null) return;

            // Page is shifted by one, so page 0 in the file becomes page 1 in the location; the
            // coordinates are passed on as the two corners, unchanged.
            var location = new PDFGraphicLocation(qdpxSelection.Page + 1, qdpxSelection.FirstX, qdpxSelection.FirstY,
                qdpxSelection.SecondX, qdpxSelection.SecondY);
            applyAction(selection, location);
        }
    }
}
