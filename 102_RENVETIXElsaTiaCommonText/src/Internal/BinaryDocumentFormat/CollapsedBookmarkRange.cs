/*
 * Marks an empty bookmark at the current text position: emitting opens and closes the same
 * bookmark id on the builder without consuming text. Its V1 encoding writes only to the
 * instruction stream.
 */
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// Starts and immediately ends a bookmark range.
    /// </summary>
    internal class CollapsedBookmarkRange : Instruction
    {
        public int BookmarkId
        {
            get;
            set;
        }

        public CollapsedBookmarkRange()
        {
        }

        public CollapsedBookmarkRange(int bookmarkId)
        {
            this.BookmarkId = bookmarkId;
        }

        public override string ToString()
        {
            return base.ToString() + string.Format(" #{0}", this.BookmarkId);
        }

        public override void EncodeV1(BinaryWriter instructionWriter, BinaryWriter extendedInformationWriter)
        {
            BinaryHelperV1.EncodeWorkerV1(this, instructionWriter);
        }

        public override int Emit(EmitArguments args, int currentTextOffset)
        {
            // Start is issued before end for the same id, and the offset returned is unchanged
            // because a collapsed range covers zero characters.
            args.Builder.StartBookmarkRange(this.BookmarkId);
            args.Builder.EndBookmarkRange(this.BookmarkId);

            return currentTextOffset;
        }
    }
}
