/*
 * Instruction that opens a hyperlink with the target stored in Href. Emitting consumes no text.
 */
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal class StartHyperlink : Instruction
{
    public string Href { get; set; }

    public StartHyperlink()
    {
    }

    public StartHyperlink(string href)
    {
        Href = href;
    }

    /// <summary>
    /// A null Href prints as nothing after the "#".
    /// </summary>
    public override string ToString()
    {
        return base.ToString() + $" #{Href}";
    }

    public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter)
    {
        BinaryHelperV1.EncodeWorkerV1(this, instructionWriter, extendedInformationWriter);
    }

    public override int Emit(EmitArguments args, int currentTextOffset)
    {
        // Href goes to the builder exactly as stored.
        args.Builder.StartHyperlink(Href);
        return currentTextOffset;
    }
}
