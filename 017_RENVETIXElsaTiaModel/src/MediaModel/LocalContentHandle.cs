using System;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    /// <summary>
    /// This class is the local representation of a MediaContentHandle.
    /// As all local Library objects it maybe written to a SQL−database.
    /// </summary>
    [InternalDoNotObfuscate]
    public class LocalContentHandle : LocalLibraryObject
    {
        #region Public Properties

        /// <summary>
        /// The size of the content.
        /// </summary>
        /// <value>The size.</value>
        public long ContentSize { get; set; }

        /// <summary>
        /// The literal hash of the content.
        /// </summary>
        /// <value>The hash.</value>
        public string ContentHash { get; set; }

        /// <summary>
        /// The content location.
        /// </summary>
        public string ContentLocation { get; set; }

        /// <summary>
        /// Determines whether this instance is compressed.
        /// </summary>
        public bool Compressed { get; set; }

        #endregion //Public Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalContentHandle"/> class.
        /// </summary>
        public LocalContentHandle()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalContentHandle"/> class based on
        /// the given MediaContentHandle by copying its attributes.
        /// </summary>
        /// <param name="handle">The handle.</param>
        internal LocalContentHandle(MediaContentHandle handle) : this(handle.GetContentIdentifier())
        {
            // The identifier part goes through the other constructor, so this copy also gets a new
            // Id.
            Compressed = handle.Compressed;
            ContentLocation = handle.ContentLocation;
        }

        /// <summary>
        /// The hash is stored as a hex string and turned back into bytes by GetContentIdentifier. A
        /// null hash is stored as a null string.
        /// </summary>
        internal LocalContentHandle(ContentIdentifier contentId)
        {
            // Every new instance gets a fresh Id, including clones and copies made from a handle.
            Id = Guid.NewGuid();
            ContentHash = contentId.GetHashString();
            ContentSize = contentId.Size;
            Compressed = false;
        }

        #endregion //Constructor

        #region Overrides 

        /// <summary>
        /// A new identifier is built from the stored size and hex hash on every call.
        /// </summary>
        public ContentIdentifier GetContentIdentifier() { return new ContentIdentifier(ContentSize, ContentHash); }

        /// <summary>
        /// The Id and location are kept, and only the size and hash are replaced.
        /// </summary>
        public void SetContentIdentifier(ContentIdentifier contentIdentifier)
        {
            ContentHash = contentIdentifier.GetHashString();
            ContentSize = contentIdentifier.Size;
        }

        /// <summary>
        /// The clone has the same content, location and compression, but a new Id.
        /// </summary>
        public LocalContentHandle Clone() { return new LocalContentHandle(GetContentIdentifier()) { Compressed = Compressed, ContentLocation = ContentLocation }; }

        #endregion // Overrides
    }
}
