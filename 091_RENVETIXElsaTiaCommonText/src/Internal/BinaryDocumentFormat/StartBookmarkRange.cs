/*
 * Instruction that opens the bookmark range with the stored id in the builder.
 */
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal class StartBookmarkRange : Instruction
{
    public int BookmarkId { get; set; }

    /// <summary>
    /// Constructor for deserialization
    /// </summary>
    public StartBookmarkRange()
    {
    }

    public StartBookmarkRange(int bookmarkId)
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
    /// Opening a bookmark consumes no text, so the offset passes through unchanged.
    /// </summary>
    public override int Emit(EmitArguments args, int currentTextOffset)
    {
        args.Builder.StartBookmarkRange(this.BookmarkId);
        return currentTextOffset;
    }
}
