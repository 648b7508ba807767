/*
 * Converts text quotations of a transcript into selections bounded by sync points. An inner
 * plain-text converter on the same source computes each quotation's start and end text positions.
 * The transcript then maps the start position to a start sync point and the end position to an end
 * sync point. The conversion hooks are forwarded, so the inner converter's location service exists
 * before any quotation is handled.
 */
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export.Converter
{
    public class QuotationToTranscriptSelectionConverter : QuotationToSelectionConverter
    {
        public QDPXTranscriptSource? Transcript => Source as QDPXTranscriptSource;
        
        public QuotationToPlainTextSelectionConverter QuotationToPlainTextSelectionConverter { get; internal set; }

        public QuotationToTranscriptSelectionConverter(ProjectSession projectSession, QDPXTranscriptSource source)
            : base(projectSession, source)
        {
            QuotationToPlainTextSelectionConverter = new QuotationToPlainTextSelectionConverter(projectSession, source);
        }


        internal override void StartingConvertion()
        {
            base.StartingConvertion();
            QuotationToPlainTextSelectionConverter.StartingConvertion();
        }

        /// <summary>
        /// Finishing runs in the reverse order of starting: the inner converter first, then the
        /// base.
        /// </summary>
        internal override void ConvertionFinished()
        {
            QuotationToPlainTextSelectionConverter.ConvertionFinished();
            base.ConvertionFinished();
        }

        protected override QDPXSelection GetSelection(Quotation quotation)
        {
            var selection = new QDPXTranscriptSelection(Transcript, quotation);
            var textLocation = quotation.Location as TextLocation;
            QuotationToPlainTextSelectionConverter.GetPositions(textLocation, out var startPosition, out var endPosition);
            
            // When no start or end sync point matches the position, the method returns null
            // instead of a selection.
            var syncPoint = Transcript.GetStartSyncPointWithPosition(startPosition);
            if (syncPoint is null)
            {
                return null;
            }

            selection.FromSyncPoint = syncPoint;
            syncPoint = Transcript.GetEndSyncPointWithPosition(endPosition);
            if (syncPoint is null)
            {
                return null;
            }

            selection.ToSyncPoint = syncPoint;

            return selection;
        }
    }
}
