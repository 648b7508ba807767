/*
 * Presents a zip file as a transfer bundle archive. Read access checks the file signature and
 * opens the zip read-only. Write access moves any existing file to a randomly named backup and
 * creates the new zip in a randomly named temporary file in the same directory. ConsolidateArchive
 * then either restores the backup and deletes the temporary file on abort, or moves the temporary
 * file onto the target path and deletes the backup. A non-null ZipArchive marks the provider as
 * open. The zip is only written out when ReleaseArchive disposes it, so that should happen before
 * consolidation.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Internal;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.TransferBundle;
using RENVETIX.ElsaTia.ZipSupport;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive
{
    public class ZipBasedArchiveContentProvider : ArchiveContentProvider
    {
        #region Overridden members

        /// <summary>
        /// Zip entry names use forward slashes, whatever the host platform.
        /// </summary>
        public override char PathSeparator => '/';

        #endregion Overridden members

        public string ZipFilePath { get; }

        public override string ArchiveFilePathName => ZipFilePath;

        private string TemporaryBackupFileName { get; set; }
        private string TemporaryFileName { get; set; }

        public ZipArchive ZipArchive { get; private set; }

        #region Constructors

        public ZipBasedArchiveContentProvider(string zipFilePath, bool forReadAccess)
            : base(forReadAccess)
        {
            ZipFilePath = zipFilePath;
        }

        #endregion Constructors
        #region Overridden members

        #region Archive Access

        public override bool OpenArchive()
        {
            // A non-null ZipArchive marks the provider as open, so repeated calls return true.
            if (ZipArchive != null)
                return true;

            if (!ForReadAccess)
                return OpenArchiveForWriteAccess();

            return OpenArchiveForReadAccess();
        }

        private bool OpenArchiveForReadAccess()
        {
            var fileChecker = new FileSignatureChecker();

            // check for zip signatures, dont check for elsatia extension by now
            var hasCorrectFileSignature = fileChecker.FileMatchingExtension(ZipFilePath);

            // A failed signature check is reported as NoElsatiaArchive rather than InvalidArchive.
            if (!hasCorrectFileSignature)
            {
                ZipArchive = null;
                Integrity = BundleIntegrity.NoElsatiaArchive;
                return false;
            }

            ZipArchive = ZipFile.Open(ZipFilePath, ZipArchiveMode.Read);
            ContentMapper = new ZipBasedArchiveImportContentMapper(this);
            return true;
        }

        private bool OpenArchiveForWriteAccess()
        {
            try
            {
                var archiveFile = new FileInfo(ZipFilePath);

                if (archiveFile.Exists)
                {
                    // The GUID "N" format gives 32 hex digits without hyphens. Keeping the file in
                    // the same directory means the move stays on the same volume.
                    string backupFileName = Path.Combine(archiveFile.DirectoryName, Guid.NewGuid().ToString("N".NlsNeutral()));
                    archiveFile.MoveTo(backupFileName);
                    // The name is stored only after the move succeeds, so RestoreArchiveFile acts
                    // only when a backup really exists.
                    TemporaryBackupFileName = backupFileName;
                }

                string temporaryFileName = Path.Combine(archiveFile.DirectoryName, Guid.NewGuid().ToString("N".NlsNeutral()));
                // The temporary name is stored after creation, so a failure here leaves
                // TemporaryFileName unset.
                ZipArchive = ZipFile.Open(temporaryFileName, ZipArchiveMode.Create);
                TemporaryFileName = temporaryFileName;

                ContentMapper = new ZipBasedArchiveExportContentMapper(this);
            }
            catch
            {
                // The backup is moved back before InvalidArchive is reported, so the original file
                // is restored on any failure.
                RestoreArchiveFile();

                Integrity = BundleIntegrity.InvalidArchive;
                return false;
            }

            return true;
        }

        public override void ConsolidateArchive(bool aborted)
        {
            // The base class consolidates first; read access needs nothing further.
            base.ConsolidateArchive(aborted);

            if (ForReadAccess)
                return;

            // Null when write access never got as far as creating the temporary file.
            var currentArchiveFile = string.IsNullOrEmpty(TemporaryFileName) ? null : new FileInfo(TemporaryFileName);

            if (aborted)
            {
                // Restore the original file, then delete the partial temporary file, retrying on
                // any exception.
                RestoreArchiveFile();
                RetryHelper.TryAndRetry(typeof(Exception), () =>
                {
                    if (currentArchiveFile != null && File.Exists(currentArchiveFile.FullName))
                        File.Delete(currentArchiveFile.FullName);
                });
                return;
            }

            try
            {
                // The original file was moved to the backup during open, so the target path is
                // free for the move.
                if (currentArchiveFile != null && currentArchiveFile.Exists)
                    currentArchiveFile.MoveTo(ZipFilePath);

                // No backup exists when no file was at ZipFilePath when the archive was opened.
                if (TemporaryBackupFileName == null)
                    return;

                var backupFile = new FileInfo(TemporaryBackupFileName);
                if (backupFile.Exists)
                    backupFile.Delete();
            }
            catch (Exception ex)
            {
                // Failures to move or clean up are rethrown as TransferBundleProjectException,
                // with the original exception kept as inner exception.
                throw new TransferBundleProjectException("Failed to move temporary archive file to desired path".NlsNeutral(), ex);
            }
        }

        private void RestoreArchiveFile()
        {
            // Nothing to restore when the archive was new.
            if (TemporaryBackupFileName == null)
                return;

            try
            {
                var rolledBackArchiveFile = new FileInfo(ZipFilePath);

                // Remove whatever is at the target path before the original file is moved back.
                if (rolledBackArchiveFile.Exists)
                    rolledBackArchiveFile.Delete();

                var backupFile = new FileInfo(TemporaryBackupFileName);

                if (backupFile.Exists)
                    backupFile.MoveTo(ZipFilePath);

                // Cleared so that a second restore or a later consolidation does not touch the
                // moved backup again.
                TemporaryBackupFileName = null;
            }
            catch (Exception ex)
            {
                throw new TransferBundleProjectException("Failed to restore original archive file".NlsNeutral(), ex);
            }

        }

        public override bool ReleaseArchive()
        {
            if (ZipArchive == null)
                return true;

            ContentMapper.ClearCaches();

            // The property is cleared before Dispose, so the provider counts as released even when
            // Dispose throws and false is returned.
            var zipArchive = ZipArchive;
            ZipArchive = null;

            try
            {
                zipArchive.Dispose();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        #endregion Archive Access
        #region Archive Content Access

        protected override ArchiveContentElement CreateContentElement(string[] relativePathComponents)
        {
            var relativePath = PathAppend(relativePathComponents);
            // The element is resolved by relative path within the open ZipArchive, so OpenArchive
            // must have succeeded first.
            return new ZipBasedArchiveContentElement(new SplittedZipEntry(ZipArchive, relativePath), this);
        }

        #endregion Archive Content Access
        #region IEnumerable<ArchiveContent> Implementation

        public override void WithAllContentElementsDoWhile(Func<ArchiveContentElement, bool> action)
        {
            if (!ForReadAccess || !OpenArchive() || !IsIntegrityOk)
                return;

            // Entries are deduplicated by FullName, and the first occurrence wins.
            var pendingSplittedArchiveEntries = new List<ZipArchiveEntry>();
            var resolvedFullFilePaths = new HashSet<string>();

            foreach (var zipArchiveEntry in ZipArchive.Entries)
            {
                // Ignore platform related file system entries
                if (zipArchiveEntry.IsMacOSSystemEntry())
                    continue;

                var fullFilePath = zipArchiveEntry.FullName;

                // Don't add entries that have already been added.
                if (resolvedFullFilePaths.Contains(fullFilePath))
                    continue;
                pendingSplittedArchiveEntries.Add(zipArchiveEntry);
                resolvedFullFilePaths.Add(fullFilePath);
            }

            var succeeding = true;

            // Each pass wraps the first pending entry, hands it to the action, then removes all of
            // its related entries, so an entry split into several parts is reported once. The loop
            // stops when nothing is left or the action returns false.
            while (pendingSplittedArchiveEntries.Count > 0 & succeeding)
            {
                var archiveContentEntry = new SplittedZipEntry(pendingSplittedArchiveEntries.First());
                succeeding = action(new ZipBasedArchiveContentElement(archiveContentEntry, this));
                pendingSplittedArchiveEntries.RemoveRange(archiveContentEntry.RelatedEntries);
            }
        }

        #endregion IEnumerable<ArchiveContent> Implementation
        #endregion Overridden members
    }
}
