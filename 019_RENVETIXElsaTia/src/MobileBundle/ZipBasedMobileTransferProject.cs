/*
 * Presents a zip archive as a mobile transfer project. The constructor only records the archive
 * file and runs the base initialization. The archive is opened lazily by OpenZipArchive, which
 * GetModelStream calls first, and opening fills the model and main content entries by consuming a
 * pending list of archive entries. ReleaseResources closes the archive and clears every cached
 * entry, so a later OpenZipArchive call reopens and rescans it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ZipSupport;

namespace RENVETIX.ElsaTia.MobileBundle
{
    /// <summary>
    /// A <see cref="MobileTransferProject"/> based on a single <c>.zip</c> archive.
    /// </summary>
    public class ZipBasedMobileTransferProject : MobileTransferProject
    {
        #region Constructors
        /// <summary>
        /// Initializes a new <see cref="ZipBasedMobileTransferProject"/> based on <paramref name="file"/>.
        /// </summary>
        /// <param name="file">
        /// The file pointing to the underlying <c>.zip</c> archive for this project.
        /// </param>
        public ZipBasedMobileTransferProject(FileInfo file)
        {
            ArchiveFile = file;

            Initialize();
        }
        #endregion Constructors

        #region MobileTransferProject overrides
        public override bool IsBasedOn(string projectFilePath)
        {
            // An empty path or a missing archive file yields false; otherwise the whole path is
            // compared case-insensitively with the archive's full name.
            if (string.IsNullOrEmpty(projectFilePath) || ArchiveFile == null)
                return false;

            return projectFilePath.Equals(ArchiveFile.FullName, StringComparison.InvariantCultureIgnoreCase);
        }

        protected override char PathSeparator { get { return DefaultPathSeparator; } }

        protected override void PostInitialize()
        {
            base.PostInitialize();

            ValidateChildsAndAttachments();
        }

        protected override void ReleaseResources()
        {
            base.ReleaseResources();

            // Runs after the base release, dropping the cached entries and disposing the archive.
            ReleaseZipArchive();
        }
        #endregion MobileTransferProject overrides

        #region Destructor
        /// <nodoc />
        ~ZipBasedMobileTransferProject()
        {
            // Passing false marks this call as coming from the finalizer rather than from an
            // explicit dispose.
            Dispose(false);
        }
        #endregion Destructor

        #region Internals
        private FileInfo ArchiveFile;
        /// <summary>
        /// The path separator used in the zip archive.
        /// </summary>
        public static char DefaultPathSeparator = '/';

        /// <summary>
        /// Archive entries not yet mapped; CacheNextEntry consumes it from the front until it is
        /// empty.
        /// </summary>
        protected List<ZipArchiveEntry> PendingArchiveEntries;
        private ZipArchive ZipArchive;

        protected override void CacheEntries()
        {
            // Copies the archive's entries so that they can be removed as they are consumed
            // without touching the archive's own collection.
            PendingArchiveEntries = new List<ZipArchiveEntry>(ZipArchive.Entries);

            while (CacheNextEntry()) { }
        }

        private bool CacheNextEntry()
        {
            if (PendingArchiveEntries.Count == 0)
                return false;

            var entry = PendingArchiveEntries.First();

            ContentEntry newContentEntry = null;
            // Entries accepted as main content are tried first; only the remaining ones ending in
            // the model extension become the model entry, and anything else maps to nothing.
            if (EntryIsMainContentRelated(entry))
                newContentEntry = MapDocumentEntry(entry);
            else if (entry.Name.EndsWith(MobileTransferProject.ModelFileExtension, StringComparison.OrdinalIgnoreCase))
                newContentEntry = MapModelEntry(entry);

            // An entry that maps to nothing is removed on its own so the loop still advances.
            if (newContentEntry == null)
            {
                PendingArchiveEntries.Remove(entry);
                return true;
            }

            // Removes every entry the SplittedZipEntry groups together, so the parts of one
            // content item are not mapped again as separate items.
            PendingArchiveEntries.RemoveRange(newContentEntry.ZipEntry.RelatedEntries);
            RegisterContentEntry(newContentEntry);

            return true;
        }

        private ContentEntry AddNewMainContentEntry(string dataSourceLocation, SplittedZipEntry zipEntry)
        {
            var newEntry = ContentEntry.NewForMainContent(zipEntry);

            MainContentEntries[dataSourceLocation] = newEntry;

            return newEntry;
        }

        private ContentEntry MapDocumentEntry(ZipArchiveEntry startEntry)
        {
            var pathComponents = SplitEntryPath(startEntry.FullName);
            // With '/' as separator, "docs/report.pdf" gives two components and is stored under
            // "report.pdf", while a root file such as "report.pdf" or a nested one such as
            // "docs/sub/report.pdf" is rejected.
            if (pathComponents.Length != 2)
                return null; // Only first level children allowed!

            var dataSourceLocation = pathComponents[1];

            // A name already present reuses its entry and only swaps its zip entry, so each file
            // name holds one main content entry.
            MainContentEntries.TryGetValue(dataSourceLocation, out var newContentEntry);

            var zipEntry = new SplittedZipEntry(startEntry);

            if (newContentEntry == null)
                newContentEntry = AddNewMainContentEntry(dataSourceLocation, zipEntry);
            else
                newContentEntry.ZipEntry = zipEntry;
            
            return newContentEntry;
        }

        public void OpenZipArchive()
        {
            // An already open archive is neither reopened nor rescanned.
            if (ZipArchive != null)
                return;

            try
            {
                ZipArchive = ZipFile.Open(ArchiveFile.FullName, ZipArchiveMode.Read);
            }
            catch (Exception ex)
            {
                // Open failures go to SignalFailedToOpenArchive instead of propagating from here.
                SignalFailedToOpenArchive(ex);
            }

            CacheEntries();
        }
        
        private void ReleaseZipArchive()
        {
            if (ZipArchive == null)
                return;

            // The caches are reset and the field cleared before disposing, so no cached entry
            // refers to the closed archive and the next OpenZipArchive call opens it again.
            var oldZipArchive = ZipArchive;
            AllContentEntries = new Dictionary<string, ContentEntry>();
            ModelEntry = null;
            MainContentEntries = new Dictionary<string, ContentEntry>();
            ZipArchive = null;
            
            oldZipArchive.Dispose();
        }

        /// <summary>
        /// Splits an absolute path into its path components. Directories are split on '/'.
        /// </summary>
        /// <param name="entryPath">The path to split.</param>
        /// <returns>An array of components consisting of the directorie(s) and the file name.</returns>
        public static string[] SplitEntryPath(string entryPath)
        {
            return SplitEntryPath(DefaultPathSeparator, entryPath);
        }

        /// <summary>
        /// Combines two or more path components to one full path. Uses '/' as folder separator.
        /// </summary>
        /// <param name="pathComponents">The path components to combine.</param>
        /// <returns>One absolute path.</returns>
        public static string PathAppend(params string[] pathComponents)
        {
            return PathAppend(DefaultPathSeparator, pathComponents);
        }

        #endregion Internals

        public override Stream GetModelStream()
        {
            // Opens and scans the archive first so that ModelEntry is populated when the base
            // class reads it.
            OpenZipArchive();

            return base.GetModelStream();
        }
        
        private ContentEntry MapModelEntry(ZipArchiveEntry startEntry)
        {
            // If SignalDuplicateModelEntry returns, the later model entry replaces the earlier
            // one.
            if (ModelEntry != null)
            {
                SignalDuplicateModelEntry();
            }

            ModelEntry = ContentEntry.NewForModel(new SplittedZipEntry(startEntry));

            return ModelEntry;
        }
    } // class ZipBasedMobileTransferProject
}
