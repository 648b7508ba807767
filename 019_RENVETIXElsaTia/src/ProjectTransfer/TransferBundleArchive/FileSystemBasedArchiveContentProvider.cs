/*
 * Presents a directory on disk as a transfer bundle archive. Opening checks, or for write access
 * creates, the base directory and installs an import or export content mapper. Content is written
 * as an NTFS hard link to the medium's existing file where possible, otherwise through the base
 * class. Reading walks the whole directory tree. HasBeenOpened and ArchiveBaseDirectory are set by
 * OpenArchive and cleared by ReleaseArchive, and every content operation depends on a successful
 * OpenArchive.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Internal;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Native;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.TransferBundle;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive
{
    public class FileSystemBasedArchiveContentProvider : ArchiveContentProvider
    {
        #region public members

        /// <summary>
        /// Getter-only and initialised to true, so hard links are always attempted for eligible
        /// media types.
        /// </summary>
        public bool TryHardLinks { get; } = true;

        #endregion public members

        #region Overridden members

        /// <summary>
        /// The constructor appends this separator to the base path, and GetElementRelativePath
        /// depends on that trailing separator.
        /// </summary>
        public override char PathSeparator => '\\';

        #endregion

        public string ArchiveBaseDirectoryPath { get; }

        /// <summary>
        /// Makes OpenArchive return early until ReleaseArchive resets it.
        /// </summary>
        private bool HasBeenOpened;

        private DirectoryInfo ArchiveBaseDirectory { get; set; }

        /// <summary>
        /// Only checked inside OpenArchiveForWriteAccess, so it must be set before OpenArchive to
        /// have any effect.
        /// </summary>
        public bool ExpectsEmptyArchiveOnWriteAccess { get; set; }


        #region Constructors

        public FileSystemBasedArchiveContentProvider(string archiveBasePath, bool forReadAccess) : base(forReadAccess)
        {
            // Example: "C:\Bundle" becomes "C:\Bundle\", so cutting the base prefix off
            // "C:\Bundle\Media\a.jpg" leaves "Media\a.jpg" with no leading separator.
            if (archiveBasePath.Last() != PathSeparator)
                archiveBasePath = $"{archiveBasePath}{PathSeparator}";

            ArchiveBaseDirectoryPath = archiveBasePath;
        }

        #endregion
        #region Overridden members

        #region Archive Access

        public override bool OpenArchive()
        {
            // Once opened, the provider stays in the mode it was first opened with until
            // ReleaseArchive.
            if (HasBeenOpened)
                return true;

            if (!ForReadAccess)
                return OpenArchiveForWriteAccess();

            return OpenArchiveForReadAccess();
        }

        private bool OpenArchiveForReadAccess()
        {
            var archiveDirectoryInfo = new DirectoryInfo(ArchiveBaseDirectoryPath);

            // Read access never creates the directory. A missing one marks the integrity invalid
            // and leaves the provider unopened.
            if (!archiveDirectoryInfo.Exists)
            {
                Integrity = BundleIntegrity.InvalidArchive;
                return false;
            }

            ArchiveBaseDirectory = archiveDirectoryInfo;
            HasBeenOpened = true;

            // Read access gets the import mapper; write access installs the export mapper instead.
            ContentMapper = new FileSystemBasedArchiveImportContentMapper(this);
            return true;
        }

        private bool OpenArchiveForWriteAccess()
        {
            var archiveDirectoryInfo = new DirectoryInfo(ArchiveBaseDirectoryPath);

            if (!archiveDirectoryInfo.Exists)
            {
                // Any creation failure is reported as InvalidArchive rather than thrown to the
                // caller.
                try 
                {
                    archiveDirectoryInfo.Create();
                }
                catch (Exception)
                {
                    Integrity = BundleIntegrity.InvalidArchive;
                    return false;
                }
                // Refresh so the DirectoryInfo reflects the directory that was just created.
                archiveDirectoryInfo.Refresh();
            }

            //  Resume archiving cases require that the directory is initially empty
            if (ExpectsEmptyArchiveOnWriteAccess)
            {
                // A single file or subdirectory is enough to reject the directory.
                if (archiveDirectoryInfo.EnumerateFiles().Any() ||
                    archiveDirectoryInfo.EnumerateDirectories().Any())
                {
                    Integrity = BundleIntegrity.InvalidArchive;
                    return false;
                }
            }

            ArchiveBaseDirectory = archiveDirectoryInfo;
            HasBeenOpened = true;

            ContentMapper = new FileSystemBasedArchiveExportContentMapper(this);
            return true;
        }

        public override void ConsolidateArchive(bool aborted)
        {
            base.ConsolidateArchive(aborted);
        }

        public override bool ReleaseArchive()
        {
            // ContentMapper is null if the archive was never opened. This method always returns
            // true and can be called repeatedly.
            ContentMapper?.ClearCaches();
            ArchiveBaseDirectory = null;
            HasBeenOpened = false;
            return true;
        }

        #endregion Archive Access
        #region Archive Content Access

        internal override string GetElementRelativePath(string fullName)
        {
            // The prefix check ignores case; a path outside the base directory yields null instead
            // of a relative path.
            if (!fullName.StartsWith(ArchiveBaseDirectoryPath, StringComparison.OrdinalIgnoreCase))
                return null;

            return fullName.Substring(ArchiveBaseDirectoryPath.Length);
        }

        protected override ArchiveContentElement CreateContentElement(string[] relativePathComponents)
        {
            // The element receives both the full file path under the base directory and the
            // relative path built from the components.
            var relativePath = PathAppend(relativePathComponents);
            var fullElementFilePath = PathAppend(ArchiveBaseDirectoryPath, relativePath);
            return new FileSystemBasedArchiveContentElement(new FileInfo(fullElementFilePath), this, relativePath);
        }

        #endregion Archive Content Access
        #region Content Management

        protected override void EstablishContentOn(TransferBundleProject.SemanticArchiveContentEntry contentEntry, MediaAccessor mediaAccessor)
        {

            MediaContentType mediaContentType = mediaAccessor.Medium.MediaType;
            // Only multimedia and document media are eligible; every other type goes straight to
            // the base implementation.
            var resourceCanBeProvidedByHardlink = TryHardLinks && (mediaContentType.IsKindOfMultiMedia() || mediaContentType == MediaContentType.Document);

            var hardLinkCreated = false;

            if (resourceCanBeProvidedByHardlink)
            {
                var contentAccess = mediaAccessor.GetMainAccess();
                var filePath = contentAccess.GetContentFileName();
                hardLinkCreated = CreateHardLink(filePath, contentEntry);
            }

            // The base implementation runs whenever no link was made, whether because of the media
            // type, a missing source file or a failed link.
            if (!hardLinkCreated)
                base.EstablishContentOn(contentEntry, mediaAccessor);
        }

        /// <summary>
        /// Creates a hard link on the NTFS file system for the content of the medium. Returns true if the content was actually linked.
        /// </summary>
        /// <param name="sourceFilePath"></param>
        /// <param name="contentEntry"></param>
        private bool CreateHardLink(string sourceFilePath, TransferBundleProject.SemanticArchiveContentEntry contentEntry)
        {
            bool contentLinked = false;
            // A missing source returns false, so EstablishContentOn falls back to the base class.
            if (string.IsNullOrWhiteSpace(sourceFilePath) || !File.Exists(sourceFilePath))
                return contentLinked;
           
            try
            {
                var folderPath = Path.Combine(ArchiveBaseDirectoryPath, contentEntry.FullFolderName);
                if (!Directory.Exists(folderPath))
                    Directory.CreateDirectory(folderPath);

                var linkedFilePath = Path.Combine(folderPath, contentEntry.Name);
                // Any file already at the target path is deleted first, so the new link takes its
                // place.
                if (File.Exists(linkedFilePath))
                    File.Delete(linkedFilePath);

                contentLinked = NativeApi.CreateHardLink(linkedFilePath, sourceFilePath);
            }
            catch 
            {
                //  not sure if some exception may invalidate the hardlink call, erring on the safe side here:
            }
            // An exception from creating the folder, deleting the old file or the native call
            // leaves this false, which triggers the fallback.
            return contentLinked;
        }

        #endregion Content Management
        #region IEnumerable<ArchiveContent> Implementation

        public override void WithAllContentElementsDoWhile(Func<ArchiveContentElement, bool> action)
        {
            // Enumeration only works for read access. It opens the archive on demand and silently
            // does nothing if opening fails or the integrity is not OK.
            if (!ForReadAccess || !OpenArchive() || !IsIntegrityOk)
                return;

            // Refresh so files added since the archive was opened are seen.
            ArchiveBaseDirectory.Refresh();

            var pendingArchiveEntries = new List<ArchiveContentElement>();

            // All elements are gathered first; the action then runs on each one until it returns
            // false.
            CollectElements(ArchiveBaseDirectory, ref pendingArchiveEntries);

            foreach (var element in pendingArchiveEntries)
                if (!action(element))
                    return;
        }

        /// <summary>
        /// Collect all files below the specified directory.
        /// </summary>
        /// <param name="baseDirectory"></param>
        /// <param name="pendingArchiveEntries"></param>
        private void CollectElements(DirectoryInfo baseDirectory, ref List<ArchiveContentElement> pendingArchiveEntries)
        {
            // Determine archive entries
            foreach (var file in baseDirectory.EnumerateFiles())
            {
                // Files of a directory are collected before those of its subdirectories, depth
                // first. Entries whose path contains a macOS system component are skipped.
                var archiveEntry = new FileSystemBasedArchiveContentElement(file, this);
                if (!FileHelper.PathContainsMacOSSystemEntryComponent(archiveEntry.PathComponents))
                    pendingArchiveEntries.Add(archiveEntry);
            }

            // Traverse subdirectories
            foreach (var nextDirectory in baseDirectory.EnumerateDirectories())
                CollectElements(nextDirectory, ref pendingArchiveEntries);
        }
        #endregion IEnumerable<ArchiveContent> Implementation

        #endregion Overridden members
    }
}
