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
        File = Private,
        ExternalLocation = Linked, UserSpecificLocation = Linked,

        /// <summary>
        /// Locations that callers name without saying which of the above they are; each has its
        /// own number.
        /// </summary>
        ManagedDocument = 6,
        LoadFromMasterDataHandle = 7,
        Folder = 8, ZipArchive = 9,
    }
}
