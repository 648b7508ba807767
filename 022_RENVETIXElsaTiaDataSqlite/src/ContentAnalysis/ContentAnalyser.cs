/*
 * Builds an in-memory graph that links database media, their attachments and their children to
 * content handle entries and to the entries that reference them. Every entry registers itself with
 * its handle when it is constructed, and each subclass then tells the handle which role it plays.
 * Attachments and children get their parent medium only when AddAttachment or AddChild is called.
 * Document, memo and comment entries add themselves to a medium's References list. This lets
 * handles and media be queried in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Data.Sqlite.ContentAnalysis
{
    /// <summary>
    /// Base for entries that point at a content handle. The handle keeps a back-reference to each
    /// such entry, so it can find every medium that uses its content.
    /// </summary>
    public abstract class HandleReferencingEntry
    {
        protected HandleReferencingEntry(MediaHandleEntry handleEntry)
        {
            HandleEntry = handleEntry;
            // A null handle is tolerated, because fake media entries are built without one.
            handleEntry?.RegisterReferences(this);
        }

        public MediaHandleEntry HandleEntry { get; }

        /// <summary>
        /// Gives the medium this entry belongs to. A main medium returns itself; an attachment or
        /// child returns its parent, which stays null until it has been added to one.
        /// </summary>
        public abstract MediaEntry RelatedMediaEntry { get; }
    }

    public class MediaEntry : HandleReferencingEntry
    {
        #region Properties or Fields

        /// <summary>
        /// Stays null for fake entries, so every member that reads it must either handle null or be
        /// overridden.
        /// </summary>
        Medium DatabaseMedium { get; }
        public virtual Guid Id => DatabaseMedium.Id;
        public virtual bool IsFake => false;

        readonly List<MediaAttachmentEntry> _Attachments = new();
        public IReadOnlyCollection<MediaAttachmentEntry> Attachments => _Attachments;

        public int AmountOfAttachments => Attachments.Count;

        readonly List<MediaChildEntry> _Childs = new();
        public IReadOnlyCollection<MediaChildEntry> Childs => _Childs;
        public int AmountOfChilds => Childs.Count;

        private readonly List<MediaReferencingEntry> _References = new();
        public IReadOnlyCollection<MediaReferencingEntry> References => _References;

        /// <summary>
        /// True when at least one referencing entry is a memo or a comment. A medium referenced
        /// only by documents yields false.
        /// </summary>
        public bool IsReferencedByMemoOrComment => References.Any(re => 
            re.MediaReferenceType is MediaReferenceType.Memo or MediaReferenceType.Comment);

        #endregion
        #region Constructors

        public override MediaEntry RelatedMediaEntry => this;
        /// <summary>
        /// Falls back to Unknown when there is no database row, as for a fake entry.
        /// </summary>
        public MediaContentType MediaType => DatabaseMedium?.MediaType ?? MediaContentType.Unknown;

        public MediaEntry(Medium databaseMedium, MediaHandleEntry handleEntry) : base(handleEntry)
        {
            DatabaseMedium = databaseMedium;
            // Runs after the base constructor has added this entry to the handle's references, and
            // marks the handle with the Main role.
            handleEntry?.RegisterAsMain();
        }

        public static MediaEntry CreateFakeEntry(Guid guid) => new FakeMediaEntry(guid);

        #endregion
        #region Management of Attachments
        
        internal void AddAttachment(MediaAttachmentEntry mediaAttachmentEntry)
        {
            // Sets the back-reference first, so the attachment's RelatedMediaEntry resolves to
            // this medium from now on.
            mediaAttachmentEntry.Medium = this;
            _Attachments.Add(mediaAttachmentEntry);
        }
        #endregion
        #region Management of Childs
        
        internal void AddChild(MediaChildEntry mediaChildEntry)
        {
            // Sets the back-reference the same way as for attachments, so the child's
            // RelatedMediaEntry resolves to this medium.
            mediaChildEntry.Medium = this;
            _Childs.Add(mediaChildEntry);
        }
        #endregion

        /// <summary>
        /// Called by the MediaReferencingEntry constructor; the list keeps duplicates and preserves
        /// insertion order.
        /// </summary>
        public void RegisterReferences(MediaReferencingEntry mediaReferencingEntry)
        {
            _References.Add(mediaReferencingEntry);
        }
    }

    /// <summary>
    /// A medium known only by its id, with no database row and no handle.
    /// </summary>
    public class FakeMediaEntry : MediaEntry
    {
        private Guid PrivateId { get; }
        /// <summary>
        /// Overridden because the base Id would dereference the null DatabaseMedium.
        /// </summary>
        public override Guid Id => PrivateId;
        public override bool IsFake => true;


        /// <summary>
        /// Passing null for both arguments skips handle registration and role marking in the base
        /// constructors.
        /// </summary>
        public FakeMediaEntry(Guid guid) : base(null, null)
        {
            PrivateId = guid;
        }
    }

    public class MediaAttachmentEntry : HandleReferencingEntry
    {
        #region Parents

        public MediaEntry Medium { get; set; }

        public override MediaEntry RelatedMediaEntry => Medium;
        #endregion

        MediaContentAttachment DatabaseAttachment { get; }
        public Guid Id => DatabaseAttachment.Id;

        /// <summary>
        /// Registers with the handle in the base constructor, then marks the handle with the
        /// Attachment role.
        /// </summary>
        public MediaAttachmentEntry(MediaContentAttachment databaseAttachment, MediaHandleEntry handleEntry) : base(handleEntry)
        {
            DatabaseAttachment = databaseAttachment;
            handleEntry?.RegisterAsAttachment();
        }
    }

    public class MediaChildEntry : HandleReferencingEntry
    {
        #region Parents

        public MediaEntry Medium { get; set; }

        public override MediaEntry RelatedMediaEntry => Medium;

        #endregion

        MediaContentChild DatabaseChild { get; }
        public Guid Id => DatabaseChild.Id;

        /// <summary>
        /// Registers with the handle in the base constructor, then marks the handle with the Child
        /// role.
        /// </summary>
        public MediaChildEntry(MediaContentChild databaseChild, MediaHandleEntry handleEntry) : base(handleEntry)
        {
            DatabaseChild = databaseChild;
            handleEntry?.RegisterAsChild();
        }
    }
}
