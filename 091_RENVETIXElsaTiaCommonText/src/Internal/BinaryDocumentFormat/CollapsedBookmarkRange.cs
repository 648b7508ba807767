/*
 * Instruction for an empty bookmark. When emitted, it opens and at once closes the range for one
 * bookmark id in the document builder, so no text lies inside that range.
 */
using System.IO;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;

internal class CollapsedBookmarkRange : Instruction
{
    public int BookmarkId { get; set; }

    /// <summary>
    /// Constructor for deserialization
    /// </summary>
    public CollapsedBookmarkRange()
    {
    }

    public CollapsedBookmarkRange(int bookmarkId)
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

    public override int Emit(EmitArguments args, int currentTextOffset)
    {
        // Start and end go to the builder back to back with the same id. The offset comes back
        // unchanged because this instruction consumes no text.
        args.Builder.StartBookmarkRange(this.BookmarkId);
        args.Builder.EndBookmarkRange(this.BookmarkId);
        return currentTextOffset;
    }
}
