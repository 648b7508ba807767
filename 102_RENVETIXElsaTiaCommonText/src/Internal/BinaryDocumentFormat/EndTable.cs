/*
 * Closes the current table on the builder during emit; it has no fields, leaves the text offset
 * unchanged and encodes only into the instruction stream.
 */
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// Ends a table.
    /// </summary>
    internal class EndTable : Instruction
    {
        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter)
        {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset)
        {
            args.Builder.EndTable();
            return currentTextOffset;
        }
    }
}
