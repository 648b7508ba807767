/*
 * Opens a bookmark range identified by an integer id at the current text position; the id is the
 * only data and is encoded into the instruction stream alone. Emitting leaves the text offset
 * unchanged, since the marker itself covers no characters.
 */
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat
{
    /// <summary>
    /// Starts a bookmark range.
    /// </summary>
    internal class StartBookmarkRange : Instruction
    {
        public int BookmarkId
        {
            get;
            set;
        }

        public StartBookmarkRange()
        {
        }

        public StartBookmarkRange(int bookmarkId)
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
            args.Builder.StartBookmarkRange(this.BookmarkId);
            return currentTextOffset;
        }
    }
}
