/*
 * Reads and writes bundle content stored in one zip archive through System.IO.Compression. In read
 * mode the archive is opened on initialization and its entries are enumerated once each, grouped
 * through SplittedZipEntry. In create mode a new archive is written to a temporary file next to
 * the target, and any existing target is first moved aside as a backup. ReleaseResources then
 * either moves the temporary file into place and deletes the backup, or restores the backup and
 * deletes the temporary file. OpenZipArchive, run from DoInitialize or
 * PrepareBundleModelResources, must succeed first, because the enumeration, lookup and add members
 * use ZipArchive directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Internal;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ZipSupport;

namespace RENVETIX.ElsaTia.ProjectTransfer.BundleManagement
{
    public class ZipArchiveBasedContentProvider : ContentProvider
    {
        /// <summary>
        /// The new modifier hides a base-class member of the same name, so messages are logged
        /// under this class.
        /// </summary>
        private readonly new Logger NlogLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Filled by InitializePendingArchiveEntries and emptied by WithNextContentEntryDo during
        /// one enumeration.
        /// </summary>
        private List<ZipArchiveEntry> PendingArchiveEntries;
        internal override MediaContentLocationType ContentLocationType => MediaContentLocationType.ZipArchive;
        public string ArchiveFilePath { get; private set; }
        public override string MainFileSystemPath { get => ArchiveFilePath; }

        public ZipArchiveBasedContentProvider(
            ProjectBundleSpecification bundleSpecification,
            string archiveFilePath,
            bool forCreate) : base(bundleSpecification, forCreate)
        {
            PathSeparator = DefaultPathSeparator;
            ArchiveFilePath = archiveFilePath;
        }

        protected override bool DoInitialize()
        {
            if (!base.DoInitialize())
            {
                return false;
            }

            if (!OpenZipArchive())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Non-null means create mode moved an existing archive aside, and release must still
        /// restore or delete that backup; cleared only once it has been restored.
        /// </summary>
        private string TemporaryBackupFileName { get; set; }
        /// <summary>
        /// Path of the archive actually being written in create mode; it is moved to
        /// ArchiveFilePath on a successful release.
        /// </summary>
        private string TemporaryFileName { get; set; }
        public ZipArchive ZipArchive { get; private set; }
        /// <summary>
        /// Holds the exception from disposing the archive; in create mode ReleaseResources treats
        /// such a failure like an abort and then throws.
        /// </summary>
        private Exception ZipArchiveDisposeError { get; set; }

        private bool OpenZipArchive()
        {
            // Repeated calls, for example PrepareBundleModelResources after initialization, reuse
            // the archive that is already open.
            if (ZipArchive != null)
            {
                return true;
            }

            try
            {
                if (ForCreate)
                {
                    var targetFile = new FileInfo(ArchiveFilePath);
                    if (targetFile.Exists)
                    {
                        // move target file away for later deletion - or restore if saving later goes wrong...
                        var backupFile = Path.Combine(targetFile.DirectoryName, Guid.NewGuid().ToString("N".NlsNeutral()));
                        targetFile.MoveTo(backupFile);
                        TemporaryBackupFileName = backupFile;
                    }
                    var tempFilePath = Path.Combine(targetFile.DirectoryName, Guid.NewGuid().ToString("N".NlsNeutral()));
                    ZipArchive = ZipFile.Open(tempFilePath, ZipArchiveMode.Create);
                    TemporaryFileName = tempFilePath;
                }
                else
                {
                    ZipArchive = ZipFile.Open(ArchiveFilePath, ZipArchiveMode.Read);
                }
            }
            catch (Exception e)
            {
                // Any failure restores an original that was already moved aside, marks the
                // provider's Integrity as InvalidArchive and returns false instead of throwing.
                NlogLogger.Warn(e, "Failed to open zip archive {0}".NlsNeutral(), ArchiveFilePath);
                RestoreArchiveFile();
                Integrity = BundleIntegrity.InvalidArchive;
                return false;
            }

            return true;
        }

        private void ReleaseZipArchive()
        {
            if (ZipArchive == null)
            {
                return;
            }

            // ZipArchive is cleared before disposal, so a repeated release does nothing even if
            // Dispose throws.
            var refZip = ZipArchive;
            ZipArchive = null;
            ZipArchiveDisposeError = null;
            try
            {
                refZip.Dispose();
            }
            catch (Exception e)
            {
                NlogLogger.Warn(e, "Disposing zip archive failed");
                ZipArchiveDisposeError = e;
            }
        }

        public override void ReleaseResources(bool aborted)
        {
            base.ReleaseResources(aborted);
            ReleaseZipArchive();

            // Archives opened for reading only need disposal; the file moves below apply to create
            // mode.
            if (!ForCreate)
            {
                return;
            }

            var currentArchiveFile = string.IsNullOrEmpty(TemporaryFileName) ? null : new FileInfo(TemporaryFileName);
            // On abort the original is restored and the temporary file deleted without an error.
            // If the caller did not abort but writing the archive failed, the same cleanup runs
            // and then a ProjectBundleException carrying the dispose error is thrown.
            if (aborted || ZipArchiveDisposeError != null)
            {
                CleamupTemporaryArchiveFileOnAbort(currentArchiveFile);
                if (!aborted)
                {
                    throw new ProjectBundleException("Failed to write archive file".NlsNeutral(), ZipArchiveDisposeError);
                }
            }
            else
            {
                ConsolidateTemporaryArchiveFile(currentArchiveFile);
            }
        }

        private void CleamupTemporaryArchiveFileOnAbort(FileInfo currentArchiveFile)
        {
            RestoreArchiveFile();

            // Deletion is retried through RetryHelper for any exception type.
            RetryHelper.TryAndRetry(
                typeof(Exception),
                () =>
                {
                    if (currentArchiveFile != null && File.Exists(currentArchiveFile.FullName))
                    {
                        File.Delete(currentArchiveFile.FullName);
                    }
                });
        }

        private void RestoreArchiveFile()
        {
            // Nothing to restore when create mode found no existing archive.
            if (TemporaryBackupFileName == null)
            {
                return;
            }

            try
            {
                // A partly written file at the target path is deleted first, because
                // FileInfo.MoveTo fails when the destination exists.
                var targetFile = new FileInfo(ArchiveFilePath);
                if (targetFile.Exists)
                {
                    targetFile.Delete();
                }

                var backupFile = new FileInfo(TemporaryBackupFileName);
                if (backupFile.Exists)
                {
                    backupFile.MoveTo(ArchiveFilePath);
                }

                TemporaryBackupFileName = null;
            }
            catch (Exception e)
            {
                throw new ProjectBundleException("Failed to restore original archive file".NlsNeutral(), e);
            }
        }

        private void ConsolidateTemporaryArchiveFile(FileInfo currentArchiveFile)
        {
            try
            {
                // The target path is free here, since OpenZipArchive moved any earlier file to the
                // backup.
                if (currentArchiveFile != null && currentArchiveFile.Exists)
                {
                    currentArchiveFile.MoveTo(ArchiveFilePath);
                }

                if (TemporaryBackupFileName == null)
                {
                    return;
                }

                var backupFile = new FileInfo(TemporaryBackupFileName);
                if (backupFile.Exists)
                {
                    backupFile.Delete();
                }
            }
            catch (Exception e)
            {
                throw new ProjectBundleException("Failed to move temporary archive file to desired path".NlsNeutral(), e);
            }
        }

        public override void WithContentEntriesDo(Action<ContentEntry> action)
        {
            // Enumeration is only available for archives opened for reading.
            if (ForCreate || !Initialize())
            {
                return;
            }

            InitializePendingArchiveEntries();

            // Each call handles one pending entry and removes it along with its related entries,
            // so the loop ends once the list is empty.
            while (WithNextContentEntryDo(action))
            {
                /* nothing to do */
            }
        }

        private void InitializePendingArchiveEntries()
        {
            PendingArchiveEntries = new List<ZipArchiveEntry>();
            var handled = new HashSet<string>();
            // Keeps only the first entry for each FullName; for example, two entries both named
            // media/a.mp4 give one pending entry.
            foreach (var entry in ZipArchive.Entries)
            {
                var fullName = entry.FullName;
                if (!handled.Contains(fullName))
                {
                    PendingArchiveEntries.Add(entry);
                    handled.Add(fullName);
                }
            }
        }

        private bool WithNextContentEntryDo(Action<ContentEntry> action)
        {
            var entry = PendingArchiveEntries.FirstOrDefault();
            if (entry == null)
            {
                return false;
            }

            var splittedZipEntry = new SplittedZipEntry(entry);
            var contentEntry = new ZipBasedContentEntry(this, ContentEntryType.Unspecified, splittedZipEntry);
            InitializeHandle(contentEntry, splittedZipEntry.FullName, splittedZipEntry.Length);

            action(contentEntry);

            // RelatedEntries has to contain the entry just handled; if it did not, FirstOrDefault
            // would return that entry again on the next call.
            PendingArchiveEntries.RemoveRange(splittedZipEntry.RelatedEntries);
            return true;
        }

        private void InitializeHandle(ContentEntry contentEntry, string location, long contentSize)
        {
            InitializeHandle(contentEntry, ContentLocationType, location, contentSize);
        }

        public override IEnumerable<string> CheckAbsentDataSources(IEnumerable<string> locations, int maxResults)
        {
            var result = new List<string>();

            foreach (var location in locations)
            {
                var path = BundleSpecification.GetInternalContentPathForLocation(location);
                // Each location is mapped to an internal archive path by the specification and
                // compared, case-sensitively and exactly, against every entry. As in the folder
                // provider, the limit check comes after the add, so one absent location is
                // returned even when maxResults is 0.
                if (string.IsNullOrEmpty(path) || !ZipArchive.Entries.Any(entry => entry.FullName.Equals(path)))
                {
                    result.Add(location);
                    if (result.Count >= maxResults)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        public override ContentEntry AddContent(string fileName, IContentReadAccess readAccessor)
        {
            ContentEntry result = null;
            // Always copies through a read stream, whatever the accessor prefers; result stays
            // null if the accessor never calls the callback.
            readAccessor.WithContentReadStreamDo(readStream =>
            {
                result = AddContent(fileName, readStream, readAccessor.GetContentIdentifier());
            });
            return result;
        }

        public override ContentEntry AddContent(string fileName, Stream readStream, ContentIdentifier? contentIdentifier = null)
        {
            // The specification turns the file name into an archive location before the entry is
            // created in the open archive.
            var unifiedFileName = BundleSpecification.GetArchiveLocationForFileName(fileName);
            var zipEntry = new SplittedZipEntry(ZipArchive, unifiedFileName);
            using (var zipEntryStream = zipEntry.Open())
            {
                // ReSharper disable once MethodSupportsCancellation
                readStream.CopyTo(zipEntryStream);
            }

            var contentEntry = ContentEntry.NewForMainContent(this, zipEntry);
            if (contentIdentifier.HasValue)
            {
                RegisterContentEntry(contentEntry, contentIdentifier.Value);
            }
            else
            {
                RegisterContentEntry(contentEntry);
            }
            return contentEntry;
        }

        internal override string RelativeFilePathFor(string fullFilePath)
        {
            // Archive entries have no file-system path, so this always returns null; the combined
            // provider uses that to fall back to its folder.
            return null;
        }

        internal override bool IsMainContentRelated(ContentEntry contentEntry)
        {
            if (!(contentEntry is ZipBasedContentEntry zipEntry))
            {
                return false;
            }

            return BundleSpecification.IsMainContentRelatedEntry(zipEntry);
        }

        internal override bool IsSubContentRelated(ContentEntry contentEntry)
        {
            if (!(contentEntry is ZipBasedContentEntry zipEntry))
            {
                return false;
            }

            return BundleSpecification.IsSubContentRelatedEntryPath(zipEntry);
        }

        internal override bool IsModelEntry(ContentEntry contentEntry)
        {
            if (!(contentEntry is ZipBasedContentEntry zipEntry))
            {
                return false;
            }

            return BundleSpecification.IsModelEntry(zipEntry);
        }

        internal override Stream OpenContentStream(FileBasedContentEntry fileBasedContentEntry)
        {
            // this provider can't open streams - archives only...
            return null;
        }

        /// <summary>
        /// In create mode this creates the temporary archive file and moves an existing target
        /// aside.
        /// </summary>
        public override bool PrepareBundleModelResources()
        {
            // open archive, i.e. create / overwrite content
            return OpenZipArchive();
        }

        internal override ContentEntry CreateModelEntry()
        {
            var modelFileName = BundleSpecification.DefaultModelFileName();
            // Needs an open archive; the model entry is created inside it under the
            // specification's default model file name.
            return ContentEntry.NewForModel(this, new SplittedZipEntry(ZipArchive, modelFileName));
        }

        /// <summary>
        /// Forward slash, the separator used in zip entry names.
        /// </summary>
        public static char DefaultPathSeparator = '/';
    }
}
