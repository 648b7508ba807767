/*
 * Turns the rows of the auxiliary document's location table into sync points on its transcript,
 * each pairing a multimedia position with a text position. InstantiateSyncPoints is the entry
 * point. It returns early when the table is null or has no rows. Otherwise it wraps the per-row
 * work between StartingConvertion and ConvertionFinished on the plain-text selection converter. A
 * row yields a sync point only when it has both a text and a multimedia location.
 */
using System.Linq;

using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export.Converter
{
    public class LocationTableRowToSyncPointConverter
    {
        public AuxiliaryADoc ADoc { get; internal set; }

        public QDPXTranscriptSource Transcript { get { return ADoc.Transcript; } }
        
        public QuotationToPlainTextSelectionConverter QuotationToPlainTextSelectionConverter
        {
            get { return ADoc.TextSource.QuotationToPlainTextSelectionConverter; }
        }

        public QuotationToMultimediaSelectionConverter QuotationToMultimediaSelectionConverter
        {
            // The as cast gives null when the multimedia source's converter is of another type.
            get { return ADoc.MultimediaSource.QuotationToSelectionConverter as QuotationToMultimediaSelectionConverter; }
        }

        public LocationTableRowToSyncPointConverter(AuxiliaryADoc aDoc)
        {
            Contract.RequiresNotNull(aDoc, nameof(aDoc));

            ADoc = aDoc;
        }

        internal void StartingConvertion()
        {
            QuotationToPlainTextSelectionConverter.StartingConvertion();
        }

        internal void ConvertionFinished()
        {
            QuotationToPlainTextSelectionConverter.ConvertionFinished();
        }

        internal void InstantiateSyncPoints()
        {
            LocationTable table = ADoc.LocationTable;
            if (table == null)
            {
                return;
            }

            if (!table.Rows.Any())
            {
                return;
            }

            // Starting happens only after both checks, so a missing or empty table never opens a
            // conversion on the plain-text converter.
            StartingConvertion();

            foreach (LocationTableRow row in table.Rows)
            {
                InstantiateSyncPoint(row);
            }

            ConvertionFinished();
        }

        private void InstantiateSyncPoint(LocationTableRow locationTableRow)
        {
            TextLocation textLocation = locationTableRow.GetEntry(ADoc.TextDocument)?.Location as TextLocation;
            MultimediaLocation multimediaLocation = locationTableRow.GetEntry(ADoc.MultimediaDocument)?.Location as MultimediaLocation;

            // A row is skipped when either document has no entry in it, or when the entry's
            // location is not of the expected kind.
            if (multimediaLocation == null || textLocation == null)
            {
                return;
            }

            this.QuotationToPlainTextSelectionConverter.GetPositions(textLocation, out int startTextPosition, out int endTextPosition);
            
            // Only the start positions are kept and the end positions are discarded, so each sync
            // point marks where both selections begin.
            int textPosition = startTextPosition;

            this.QuotationToMultimediaSelectionConverter.GetPositions(multimediaLocation, out int startMultimediaPosition, out int endMultimediaPosition);

            int multimediaPosition = startMultimediaPosition;

            // The row's Id goes with the sync point, linking it back to the location table row it
            // came from.
            ADoc.Transcript.AddNewSyncPoint(multimediaPosition, textPosition, locationTableRow.Id);
        }
    }
}
