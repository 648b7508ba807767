using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ZipSupport;

namespace RENVETIX.ElsaTia.ProjectTransfer.MobileTransferProject
{
    /// <summary>
    /// Represents a TransferProject as ZipArchive stored in a local file.
    /// </summary>
    /// <seealso cref="RENVETIX.ElsaTia.ProjectTransfer.MobileTransferProject.MobileTransferProject" />
    public class ZipBasedMobileTransferProject : MobileTransferProject
    {
        #region Private fields

        /// <summary>
        /// The archive file in which the project is stored.
        /// </summary>
        private FileInfo ArchiveFile;

        /// <summary>
        /// The zip archive of the project which was created out of the specified <see cref="ArchiveFile"/>.
        /// </summary>
        private ZipArchive ZipArchive;

        /// <summary>
        /// The list of ZipArchiveEntry objects that still need to be cached yet.
        /// </summary>
        protected List<ZipArchiveEntry> PendingArchiveEntries;

        #endregion //Private fields

        /// <summary>
        /// When overridden, gets the path separator used to combine multiple path components into one single string path.
        /// </summary>
        protected override char PathSeparator => ZipExtensions.DefaultPathSeparator;

        #region Constructors and destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ZipBasedMobileTransferProject" /> class.
        /// </summary>
        /// <param name="file">The zip-based project file to open.</param>
        public ZipBasedMobileTransferProject(FileInfo file)
        {
            // The file is stored before Initialize so that any initialization hook reading
            // ArchiveFile finds it set.
            ArchiveFile = file;
            Initialize();
        }

        #endregion //Constructors and destructors

        //Inherited documentation
        public override bool IsBasedOn(string projectFilePath)
        {
            // A project without an archive file is based on no path, so an empty query or a
            // missing file both answer false.
            if (String.IsNullOrEmpty(projectFilePath) || ArchiveFile == null)
            {
                return false;
            }

            // The comparison ignores case, so paths differing only in letter case count as the
            // same project.
            return projectFilePath.Equals(ArchiveFile.FullName, StringComparison.InvariantCultureIgnoreCase);
        }

        protected override void PostInitialize()
        {
            // Base initialization runs first so the entries it sets up exist before they are
            // validated.
            base.PostInitialize();
            //Validate entries
            ValidateChildsAndAttachments();
        }

        protected override void ReleaseResources()
        {
            // Base resources are released before the archive, so the archive outlives anything the
            // base still releases.
            base.ReleaseResources();
            ReleaseZipArchive();
        }

        #region Deconstructor

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// current instance is reclaimed by garbage collection.
        /// </summary>
        ~ZipBasedMobileTransferProject()
        {
            //Before the GC reclaims us, ensure that all NativeResources will be freed
            Dispose(false);
        }

        #endregion //Deconstructor

        #region Private supporting methods

        /// <summary>
        /// Opens the zip archive of the project which was created out of the specified <see cref="ArchiveFile" />.
        /// </summary>
        public void OpenZipArchive()
        {
            // Opening is idempotent: a second call keeps the open archive and does not re-read its
            // entries.
            if (ZipArchive != null)
            {
                return;
            }

            try
            {
                // The archive is opened read-only, so entries can be listed and streamed but never
                // changed.
                ZipArchive = ZipFile.Open(ArchiveFile.FullName, ZipArchiveMode.Read);
            }
            catch (Exception e)
            {
                // After this call, CacheEntries still runs; if the signal returns without
                // throwing, ZipArchive is still null there.
                SignalFailedToOpenArchive(e);
            }

            //Cache the archive entries using the sungle read in progress for the whole archive 
            CacheEntries();
        }

        /// <summary>
        /// Closes the zip archive if it is open.
        /// </summary>
        private void ReleaseZipArchive()
        {
            if (ZipArchive == null)
            {
                return;
            }

            // The archive is held locally so the field can be cleared before disposal; a
            // re-entrant call then sees null and returns.
            var wasArchive = ZipArchive;

            //first release all entries
            AllContentEntries = new Dictionary<string, ContentEntry>();
            // The entry maps and the model entry are dropped before disposal, because their zip
            // entries become unusable once the archive is closed.
            ModelEntry = null;
            MainContentEntries = new Dictionary<string, ContentEntry>();

            ZipArchive = null;
            wasArchive.Dispose();
        }

        //Inherited documentation
        protected override void CacheEntries()
        {
            // The pending list is a copy, so removing entries from it leaves ZipArchive.Entries
            // unchanged.
            PendingArchiveEntries = new List<ZipArchiveEntry>(ZipArchive.Entries);
            //discard all MacOSX-System entries
            PendingArchiveEntries.RemoveAll(ze => ze.IsMacOSSystemEntry());

            //Query all main content entries found in this archive.
            //Those are all entries with 2 path components, first being 'Documents', second being an entry path relative to the project base dir
            //The extension of the actual database entry to open is added as to path in the first path component
            do
            {
                //while there are pending archive entries to explore
            } while (CacheNextEntry());
        }

        /// <summary>
        /// Caches the next pending Archive entry as ContentEntry, if still pending Archive entries exist.
        /// </summary>
        /// <returns>
        /// true, if there are still any pending Archive entries left to cache.
        /// </returns>
        private bool CacheNextEntry()
        {
            // An empty archive, or one with only system entries, ends caching here on the first
            // pass.
            if (PendingArchiveEntries.Count == 0)
            {
                //tell the caller we have no pendng entries (left) at as
                return false;
            }

            //Get the first entry in the pending list
            var nextEntry = PendingArchiveEntries.First();
            // Stays null for entries that are neither document nor model entries, which are then
            // discarded.
            ContentEntry nextContentEntry = null;

            // Document entries are checked first, so a document whose name ends with the model
            // extension is still mapped as a document.
            if (EntryIsMainContentRelated(nextEntry))
            {
                nextContentEntry = MapDocumentEntry(nextEntry);
            }
            else if (nextEntry.Name.EndsWith(ModelFileExtension, StringComparison.OrdinalIgnoreCase))
            {
                nextContentEntry = MapModelEntry(nextEntry);
            }

            if (nextContentEntry == null)
            {
                // Only the unmapped entry is removed, so every pass shrinks the list and the loop
                // always ends.
                PendingArchiveEntries.Remove(nextEntry); //remove/discard the current one
                // True only means another pass is due; the next call may still find the list
                // empty.
                return true; //there still pendng archive entries left to handle
            }

            //All related entries are part of the file read-queue
            PendingArchiveEntries.RemoveRange(nextContentEntry.ZipEntry.RelatedEntries);

            //We have read an entry while reading a previous entry, so register that one and the new one either
            RegisterContentEntry(nextContentEntry);

            // The mapped entry's related entries were removed above, so each zip entry is cached
            // at most once.
            return true; //there still pendng archive entries left to handle
        }

        private ContentEntry AddNewMainContentEntry(string dataSourceLocation, SplittedZipEntry zipEntry)
        {
            var result = ContentEntry.NewForMainContent(zipEntry);
            // The indexer overwrites, so a later entry with the same location replaces the earlier
            // one.
            MainContentEntries[dataSourceLocation] = result;
            return result;
        }

        private ContentEntry MapDocumentEntry(ZipArchiveEntry startEntry)
        {
            //Main entries are stored in 2 path components
            var pathComponents = startEntry.GetPathComponents();
            // Entries nested deeper or lying at the root are not documents; returning null lets
            // the caller discard them.
            if (pathComponents.Length != 2)
            {
                return null;
            }

            // The second component is the location relative to the project base, e.g.
            // "Documents/a.db" gives "a.db".
            var dataSourceLocation = pathComponents[1];
            MainContentEntries.TryGetValue(dataSourceLocation, out var contentEntry);

            var zipEntry = new SplittedZipEntry(startEntry);
            if (contentEntry == null)
            {
                contentEntry = AddNewMainContentEntry(dataSourceLocation, zipEntry);
            }
            else
            {
                // A repeated location keeps the existing ContentEntry and only swaps in the newer
                // zip entry.
                contentEntry.ZipEntry = zipEntry;
            }

            return contentEntry;
        }

        #endregion //Private supporting methods

        //Inherited documentation
        public static string PathAppend(params string[] pathComponents) => PathAppend(ZipExtensions.DefaultPathSeparator, pathComponents);

        //Inherited documentation
        public override Stream GetModelStream()
        {
            // The archive is opened lazily, so a project built from a file touches the zip only
            // when the model is requested.
            OpenZipArchive(); //open project archive if not done yet
            return base.GetModelStream(); //and return the modeal stream
        }

        private ContentEntry MapModelEntry(ZipArchiveEntry startEntry)
        {
            if (ModelEntry != null)
            {
                // A second model entry is signalled but, unless the signal throws, still replaces
                // the first.
                SignalDuplicateModelEntry();
            }

            ModelEntry = ContentEntry.NewForModel(new SplittedZipEntry(startEntry));

            return ModelEntry;
        }
    }
}
