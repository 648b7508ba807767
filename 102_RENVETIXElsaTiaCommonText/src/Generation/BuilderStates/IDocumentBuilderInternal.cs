/*
 * Internal builder interface: the destination, the default paragraph style, int ids for each style
 * kind, a source of run ids, and starting or ending queued marks.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates
{
    internal interface IDocumentBuilderInternal
    {
        IDestination Destination { get; }
        ParagraphStyle DefaultParagraphStyle { get; }

        int GetParagraphStyleId(ParagraphStyle paragraphStyle);
        int GetCharacterStyleId(CharacterStyle characterStyle);
        int GetTableStyleId(TableStyle tableStyle);
        int GetTableCellStyleId(TableCellStyle tableCellStyle);

        int GetNextRunId();

        void StartEnqueuedMarks(int startRunId);
        void EnsureMarksEnded();
    }
}
