/*
 * Closes the current hyperlink range on the builder; it carries no data, consumes no text and
 * encodes only into the instruction stream.
 */
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// Ends a hyperlinked text range.
    /// </summary>
    internal class EndHyperlink : Instruction
    {
        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter)
        {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset)
        {
            args.Builder.EndHyperlink();
            return currentTextOffset;
        }
    }
}
