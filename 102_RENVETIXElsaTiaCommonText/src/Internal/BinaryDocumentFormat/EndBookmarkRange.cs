/*
 * Closes a bookmark range by its id when emitted and leaves the text offset unchanged. The id is
 * the only data, and V1 encoding writes it to the instruction stream alone.
 */
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// Ends a bookmark range.
    /// </summary>
    internal class EndBookmarkRange : Instruction
    {
        public int BookmarkId
        {
            get;
            set;
        }

        public EndBookmarkRange()
        {
        }

        public EndBookmarkRange(int bookmarkId)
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
            args.Builder.EndBookmarkRange(this.BookmarkId);
            // Bookmark boundaries occupy no characters, so the next instruction reads text from
            // the same offset.
            return currentTextOffset;
        }
    }
}
