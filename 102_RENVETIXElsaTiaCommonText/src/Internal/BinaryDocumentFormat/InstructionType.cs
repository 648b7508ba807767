/*
 * Opcodes for binary document instructions: run-carrying instructions at 0 to 3, then table,
 * hyperlink and bookmark markers.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    internal enum InstructionType
    {
        NewParagraphRun = 0,
        NewListParagraphRun = 1,
        TextRun = 2,
        ImageRun = 3,
        /// <summary>
        /// Shares the value 3 with ImageRun, so the two cannot both be case labels in one switch.
        /// </summary>
        InstructionWithRunMask = 3,

        StartTable = 4,
        StartTableCell = 5,
        StartTableRow = 6,
        EndTable = 7,

        StartHyperlink = 8,
        EndHyperlink = 9,

        StartBookmarkRange = 10,
        EndBookmarkRange = 11,

        CollapsedBookmarkRange = 12
    }
}
