/*
 * Builds plain-text selections for the PDF text quotations of a source. A location service created
 * from the medium converts each quotation's PDF text location into start and end positions. These
 * are copied onto a plain-text selection, and the results are returned sorted by quotation number.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export.Converter
{
    public class QuotationToPDFTextSelectionConverter : QuotationToSelectionConverter
    {
        public QuotationToPDFTextSelectionConverter(ProjectSession projectSession, QDPXSource source)
            : base(projectSession, source)
        {
            // The service is built once per converter and reused for every quotation.
            LocationService = PdfTextLocationQdpxService.FromMedium(Source.Medium, ProjectSession);
        }
        
        public string PlainText => LocationService.PlainText;

        private PdfTextLocationQdpxService LocationService { get; set; }
        
        /// <summary>
        /// Quotations with any other location type are filtered out. The StartingConvertion and
        /// ConvertionFinished hooks are not called here.
        /// </summary>
        public override IEnumerable<QDPXSelection> GetSelections()
        {
            var quotations = new HashSet<Quotation>(Source.DocumentQuotations.Where((q) => q.Location is PDFTextLocation));
            var selections = new HashSet<QDPXSelection>();
            foreach (var quotation in quotations)
            {
                var selection = GetSelection(quotation);
                selections.Add(selection);
            }

            return selections.OrderBy((sel) => sel.Quotation.Number);
        }

        protected override QDPXSelection GetSelection(Quotation quotation)
        {
            var selection = new QDPXPlainTextSelection(Source, quotation);
            // When called from GetSelections, the filter there guarantees a PDFTextLocation.
            var location = quotation.Location as PDFTextLocation;
            
            LocationService.GetPositions(location, out var startPosition, out var endPosition);
            
            selection.StartPosition = startPosition;
            selection.EndPosition = endPosition;
            
            return selection;
        }
    }
}
