/*
 * Callbacks for structural edits in a DevExpress PieceTable: paragraphs inserted, merged or
 * removed, and runs inserted, joined, merged, removed, split or unmerged. Each callback identifies
 * its target by paragraph and run indexes. A multiple run split is reported by separate begin and
 * end calls.
 */
using DevExpress.XtraRichEdit.Model;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides
{
    internal interface IDocumentEditingListener
    {
        /// <summary>
        /// Paragraph insert, merge and remove, along with run insert and remove, carry a
        /// historyNotificationId, while run joins, merges, splits and unmerges do not.
        /// </summary>
        void OnParagraphInserted(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, TableCell cell, bool isParagraphMerged, ParagraphIndex actualParagraphIndex, int historyNotificationId);
        void OnParagraphMerged(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, int historyNotificationId);
        void OnParagraphRemoved(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, int historyNotificationId);

        // Run operations
        // --------------
        void OnRunInserted(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex newRunIndex, int length, int historyNotificationId);
        /// <summary>
        /// A run join reports the split offset and tail length, while merges and unmerges report
        /// only a length delta.
        /// </summary>
        void OnRunJoined(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex joinedRunIndex, int splitOffset, int tailRunLength);
        void OnRunMerged(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int deltaRunLength);
        void OnRunRemoved(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int length, int historyNotificationId);
        void OnRunSplit(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int splitOffset);
        void OnRunUnmerged(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int deltaRunLength);

        void OnBeginMultipleRunSplit(PieceTable pieceTable);
        void OnEndMultipleRunSplit(PieceTable pieceTable);
    }
}
