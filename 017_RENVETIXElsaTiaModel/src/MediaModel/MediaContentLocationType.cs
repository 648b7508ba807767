using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    /// <summary>
    /// Values are implicit, from Internal = 0 to Shared = 4, so reordering changes them.
    /// </summary>
    [InternalDoNotObfuscate]
    public enum MediaContentLocationType
    {
        Internal, // content does reside within the projectlibrary
        Private, // content does reside in the document storage directory located within the projects document directory
        /// <summary>
        /// Kept so later members keep their numbers.
        /// </summary>
        Local, // content does reside in a local directory that is not the document directory. ---- not used any more
        Linked, // content does reside on the local or remote machine
        Shared, // content does reside on the local or remote machine
        AppPrivate, // content does reside in the application's own private storage; created, like Private content, in the project's current library

        /// <summary>
        /// Names callers use for the locations above.
        /// </summary>
        ProjectLibrary = Internal,
        Data = Internal, // the legacy reader's name for content carried in the handle itself
        File = Private,
        ExternalLocation = Linked, UserSpecificLocation = Linked,

        /// <summary>
        /// Locations that callers name without saying which of the above they are; each has its
        /// own number.
        /// </summary>
        ManagedDocument = 6,
        LoadFromMasterDataHandle = 7,

        /// <summary>
        /// More names callers use for linked content (a file or address outside the project that
        /// the document points to).
        /// </summary>
        Link = Linked, LinkedContent = Linked, ExternalLinked = Linked, ConnectedFile = Linked,
        Path = Linked, URI = Linked,

        /// <summary>
        /// Locations of the legacy, mobile and transfer-bundle formats that the importers and
        /// exporters name; each has its own number.
        /// </summary>
        Folder = 8,
        ZipArchive = 9,
        ArchiveFile = 10,
        Documents = 11,
        FileSystem = 13,
        FileSystemOutside = 14,
        Outside = 15,
        Embedded = 16,
        EmbeddedGuid = 17,
        MSStorage = 18,
        SimpleFile = 19,
    }
}
