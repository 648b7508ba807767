/*
 * Instruction that starts a plain paragraph, using the paragraph style found at
 * ParagraphStyleIndex in the reader.
 */
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal class StartParagraph : Instruction
{
    public int ParagraphStyleIndex { get; set; }

    public StartParagraph()
    {
    }

    public StartParagraph(int styleIndex)
    {
        ParagraphStyleIndex = styleIndex;
    }

    public override string ToString()
    {
        return $"{base.ToString()} Style=#{ParagraphStyleIndex}";
    }

    public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter)
    {
        BinaryHelperV1.EncodeWorkerV1(this, instructionWriter);
    }

    public override int Emit(EmitArguments args, int currentTextOffset)
    {
        // The style index is resolved through the reader's paragraph styles. No text is consumed.
        args.Builder.StartParagraph(args.Reader.ParagraphStyles[ParagraphStyleIndex]);
        return currentTextOffset;
    }
}
