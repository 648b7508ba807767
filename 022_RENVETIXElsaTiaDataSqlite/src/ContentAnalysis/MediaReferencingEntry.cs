/*
 * Entries for documents, memos and comments that reference a medium. Each one adds itself to that
 * medium's References list when it is constructed. Its subclass fixes which reference type it
 * reports. MediaEntry relies on this list to tell whether a medium is used by a memo or a comment.
 */
namespace RENVETIX.ElsaTia.Data.Sqlite.ContentAnalysis
{
    public enum MediaReferenceType
    {
        Unknown = 0,
        Document = 1,
        Memo = 2,
        Comment = 3
    }

    public abstract class MediaReferencingEntry
    {
        protected MediaReferencingEntry(MediaEntry mediaEntry)
        {
            Medium = mediaEntry;
            // The medium must be non-null here, because the constructor registers itself on it.
            mediaEntry.RegisterReferences(this);  
        }

        public MediaEntry Medium { get; }

        public abstract MediaReferenceType MediaReferenceType { get; }
    }

    public class CommentEntry : MediaReferencingEntry
    {
        /// <summary>
        /// Counted by MediaEntry.IsReferencedByMemoOrComment.
        /// </summary>
        public override MediaReferenceType MediaReferenceType => MediaReferenceType.Comment;

        Comment DatabaseComment { get; }
        public System.Guid Id => DatabaseComment.Id;

        public CommentEntry(Comment databaseComment, MediaEntry mediaEntry) : base(mediaEntry)
        {
            DatabaseComment = databaseComment;
        }
    }

    public class DocumentEntry : MediaReferencingEntry
    {
        /// <summary>
        /// Does not count toward IsReferencedByMemoOrComment.
        /// </summary>
        public override MediaReferenceType MediaReferenceType => MediaReferenceType.Document;

        Document DatabaseDocument { get; }
        public System.Guid Id => DatabaseDocument.Id;

        public string Name => DatabaseDocument.Name;

        public int Number => DatabaseDocument.Number;

        public DocumentEntry(Document databaseDocument, MediaEntry mediaEntry) : base(mediaEntry)
        {
            DatabaseDocument = databaseDocument;
        }
    }

    public class MemoEntry : MediaReferencingEntry
    {
        /// <summary>
        /// Counted by MediaEntry.IsReferencedByMemoOrComment.
        /// </summary>
        public override MediaReferenceType MediaReferenceType => MediaReferenceType.Memo;

        Memo DatabaseMemo { get; }
        public System.Guid Id => DatabaseMemo.Id;
        public MemoEntry(Memo databaseMemo, MediaEntry mediaEntry) : base(mediaEntry)
        {
            DatabaseMemo = databaseMemo;
        }
    }
}
