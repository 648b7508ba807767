/*
 * Data-less instruction that closes the current hyperlink in the builder. It encodes with the
 * instruction writer only and consumes no text.
 */
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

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
