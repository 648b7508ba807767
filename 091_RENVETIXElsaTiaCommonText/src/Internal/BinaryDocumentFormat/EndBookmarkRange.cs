/*
 * Instruction that closes the bookmark range with the stored id. Emitting only calls the builder
 * and hands the text offset back unchanged.
 */
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal class EndBookmarkRange : Instruction
{
    public int BookmarkId { get; set; }

    /// <summary>
    /// Constructor for deserialization
    /// </summary>
    public EndBookmarkRange()
    {
    }

    public EndBookmarkRange(int bookmarkId)
    {
        BookmarkId = bookmarkId;
    }

    public override string ToString()
    {
        return $"{base.ToString()} #{BookmarkId}";
    }

    public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter)
    {
        BinaryHelperV1.EncodeWorkerV1(this, instructionWriter);
    }

    /// <summary>
    /// Consumes no text, so the incoming offset passes straight through to the next instruction.
    /// </summary>
    public override int Emit(EmitArguments args, int currentTextOffset)
    {
        args.Builder.EndBookmarkRange(this.BookmarkId);
        return currentTextOffset;
    }
}
