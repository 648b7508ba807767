/*
 * Converts a transcript document's paired text and multimedia locations into sync points on its
 * transcript. InstantiateSyncPoints does nothing when the document has no sync points. Otherwise
 * it opens a session on the plain-text converter, visits every text/multimedia pair the document
 * supplies, and then closes that session. For each pair, the first position from each converter is
 * kept and added with a fresh Guid.
 */
using System;

using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;

using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export.Converter
{
    /// <summary>
    /// TranscriptLocationToSyncPointConverter
    /// 
    /// Technically, I have to map the [TextLocation(1, 16) --> MultimediaLocation(Second 1 - Second 5)]
    /// to
    /// [SyncPoint(TextPosition1, 1 Second), SyncPoint(TextPosition16, 5 Seconds)]
    /// </summary>
    /// <remarks>
    /// Since I work with sessions (memento pattern), I have to start a new session, when I start an convertion
    /// </remarks>
    public class TranscriptLocationToSyncPointConverter
    {
        public AuxiliaryADoc ADoc { get; internal set; }
        public QDPXTranscriptSource Transcript { get { return this.ADoc.Transcript; } }

        public QuotationToPlainTextSelectionConverter QuotationToPlainTextSelectionConverter { get { return ADoc.TextSource.QuotationToPlainTextSelectionConverter; } }
        /// <summary>
        /// This uses an as-cast, so it yields null when the multimedia source's converter is of
        /// another type.
        /// </summary>
        public QuotationToMultimediaSelectionConverter QuotationToMultimediaSelectionConverter { get { return ADoc.MultimediaSource.QuotationToSelectionConverter as QuotationToMultimediaSelectionConverter; } }

        public TranscriptLocationToSyncPointConverter(AuxiliaryADoc aDoc)
        {  
            Contract.RequiresNotNull(aDoc, nameof(aDoc));
            this.ADoc = aDoc;
        }

        internal void StartingConvertion()
        {
            this.QuotationToPlainTextSelectionConverter.StartingConvertion();
        }

        internal void ConvertionFinished()
        {
            this.QuotationToPlainTextSelectionConverter.ConvertionFinished();
        }

        internal void InstantiateSyncPoints()
        {
            // The early return happens before the session is opened, so no ConvertionFinished call
            // is owed.
            if (!ADoc.HasSynchroPoints)
            { return; }

            this.StartingConvertion();

            ADoc.WithTextAndMultimediaLocationsDo(delegate (TextLocation textLocation, MultimediaLocation multimediaLocation)
            {
                InstantiateSyncPoint(textLocation, multimediaLocation);
            });

            this.ConvertionFinished();
        }

        private void InstantiateSyncPoint(TextLocation textLocation, MultimediaLocation multimediaLocation)
        {
            int multimediaPosition;
            int textPosition;
            int shadowPosition;

            // Only the first out value of each converter is used; shadowPosition just absorbs the
            // second and is overwritten by the next call.
            this.QuotationToPlainTextSelectionConverter.GetPositions(textLocation, out textPosition, out shadowPosition);

            this.QuotationToMultimediaSelectionConverter.GetPositions(multimediaLocation, out multimediaPosition, out shadowPosition);

            // The multimedia position is passed first and the text position second; each sync
            // point gets its own new Guid.
            ADoc.Transcript.AddNewSyncPoint(multimediaPosition, textPosition, Guid.NewGuid());
        }                      
    }
}
