/*
 * Begins a new table row on the builder; it has no fields, consumes no text and encodes only into
 * the instruction stream.
 */
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// Starts a table row.
    /// </summary>
    internal class StartTableRow : Instruction
    {
        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter)
        {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset)
        {
            args.Builder.StartTableRow();
            return currentTextOffset;
        }
    }
}
