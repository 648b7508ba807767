/*
 * Converts text quotations into plain-text selections with start and end positions. The positions
 * come from a location service built lazily in StartingConvertion from the source's coded text and
 * medium. StartingConvertion must therefore run before GetSelection or GetPositions, and the base
 * GetSelections runs it first.
 */
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export.Converter
{
    public class QuotationToPlainTextSelectionConverter : QuotationToSelectionConverter
    {
        private string QDPXCodedText;

        public QDPXGenericTextSource? TextSource => Source as QDPXGenericTextSource;
        
        public TextLocationQdpxService LocationService { get; private set; }

        public QuotationToPlainTextSelectionConverter(ProjectSession projectSession, QDPXGenericTextSource source)
            : base(projectSession, source)
        {
        }

        /// <summary>
        /// Builds the service and coded text only once per instance; any later call keeps the
        /// existing service.
        /// </summary>
        internal override void StartingConvertion()
        {
            base.StartingConvertion();
            if(LocationService!= null)
            {
                return;
            }
            
            QDPXCodedText = TextSource.GetQDPXCodedText();

            Medium medium = Source.Medium;
            LocationService = TextLocationQdpxService.FromMedium(QDPXCodedText, medium, ProjectSession);
        }

        /// <summary>
        /// Exposed internally so another converter can reuse the same positions; LocationService
        /// stays null until StartingConvertion has run.
        /// </summary>
        internal void GetPositions(TextLocation location, out int startPosition, out int endPosition)
        {
            LocationService.GetPositions(location, out startPosition, out endPosition);
        }

        protected override QDPXSelection GetSelection(Quotation quotation)
        {
            var selection = new QDPXPlainTextSelection(Source, quotation);
            var location = quotation.Location as TextLocation;
            
            GetPositions(location, out var startPosition, out var endPosition);

            selection.StartPosition = startPosition;
            selection.EndPosition = endPosition;

            return selection;
        }
    }
}
