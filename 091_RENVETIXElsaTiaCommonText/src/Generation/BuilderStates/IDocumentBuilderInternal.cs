/*
 * Internal view of a document builder used by builder states: the destination, default styles and
 * language, integer ids for styles, run-id allocation, mark start/end handling, and emission of an
 * empty paragraph.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates;
namespace RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates
{
    interface IDocumentBuilderInternal
    {
        IDestination Destination { get; }
        ParagraphStyle DefaultParagraphStyle { get; }
        CharacterStyle LastCharacterStyle { get; }
        string DefaultLanguage { get; }

        int GetParagraphStyleId(ParagraphStyle paragraphStyle);
        int GetCharacterStyleId(CharacterStyle characterStyle);
        int GetTableStyleId(TableStyle tableStyle);
        int GetTableCellStyleId(TableCellStyle tableCellStyle);
        int GetNextRunId();
        void StartEnqueuedMarks(int startRunId);
        void EnsureMarksEnded();
        void RequireValidRunId(int runId);
        void EmitEmptyParagraph();
    }
}
