/*
 * Puts a zip archive provider and an optional external folder provider behind one ContentProvider.
 * New content goes into the archive, and the model goes wherever the specification says.
 * Initialization, release, enumeration and absence checks visit both providers, archive first.
 * Path and classification queries ask the folder provider first and fall back to the archive.
 * SetExternalContentPath can swap or drop the folder provider at runtime, which is why folder
 * accesses are null-guarded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.ProjectTransfer.BundleManagement
{
    public class ZipArchiveAndFolderBasedContentProvider : ContentProvider
    {
        /// <summary>
        /// Created in the constructor and never replaced, so it is used without null checks.
        /// </summary>
        private ZipArchiveBasedContentProvider ArchiveBasedProvider { get; }
        /// <summary>
        /// Replaced or cleared by SetExternalContentPath, hence the null-conditional accesses.
        /// </summary>
        private FolderBasedContentProvider FolderBasedProvider { get; set; }
        /// <summary>
        /// Uses the archive file path and falls back to the folder's base path only when the
        /// archive path is null.
        /// </summary>
        public override string MainFileSystemPath { get => ArchiveBasedProvider.MainFileSystemPath ?? FolderBasedProvider.MainFileSystemPath; }

        public override ContentProvider DefaultContentProvider { get => ArchiveBasedProvider; }
        internal override MediaContentLocationType ContentLocationType { get => DefaultContentProvider.ContentLocationType; }

        public override ContentProvider ExternalContentProvider { get => FolderBasedProvider; }
        public override string ExternalContentPath { get => FolderBasedProvider?.ContentBasePath; }

        public ZipArchiveAndFolderBasedContentProvider(
            ProjectBundleSpecification bundleSpecification,
            string archiveFilePath,
            string basePath,
            bool forCreate) : base(bundleSpecification, forCreate)
        {
            ArchiveBasedProvider = new ZipArchiveBasedContentProvider(bundleSpecification, archiveFilePath, forCreate);
            FolderBasedProvider = new FolderBasedContentProvider(bundleSpecification, basePath, forCreate);
        }

        protected override bool DoInitialize()
        {
            // Short-circuits: if the archive fails to open, the folder provider is not initialized
            // and the whole initialization fails.
            return base.DoInitialize()
                && (ArchiveBasedProvider?.Initialize() ?? true)
                && (FolderBasedProvider?.Initialize() ?? true);
        }

        public override void ReleaseResources(bool aborted)
        {
            base.ReleaseResources(aborted);
            // The folder is released before the archive, so it is still released if releasing the
            // archive throws, as it can when a created archive cannot be written.
            FolderBasedProvider?.ReleaseResources(aborted);
            ArchiveBasedProvider?.ReleaseResources(aborted);
        }

        public override ContentEntry AddContent(string fileName, IContentReadAccess readAccessor)
        {
            // validation occurs on analysis of content bundle => always into archive => no Folder if mixed bundle format!!!
            return DefaultContentProvider.AddContent(fileName, readAccessor);
        }

        public override ContentEntry AddContent(string fileName, Stream readStream, ContentIdentifier? contentIdentifier = null)
        {
            return DefaultContentProvider.AddContent(fileName, readStream, contentIdentifier);
        }

        public override void WithContentEntriesDo(Action<ContentEntry> action)
        {
            // open archive, then directory
            ArchiveBasedProvider.WithContentEntriesDo(action);
            // Archive entries are reported first; a null folder provider adds nothing.
            FolderBasedProvider?.WithContentEntriesDo(action);
        }

        internal override string RelativeFilePathFor(string fullFilePath)
        {
            // The archive provider always returns null here, so the result is the folder-relative
            // path, or null.
            return FolderBasedProvider?.RelativeFilePathFor(fullFilePath)
                ?? ArchiveBasedProvider.RelativeFilePathFor(fullFilePath);
        }

        internal override bool IsMainContentRelated(ContentEntry contentEntry)
        {
            return (FolderBasedProvider?.IsMainContentRelated(contentEntry) ?? false)
                || ArchiveBasedProvider.IsMainContentRelated(contentEntry);
        }

        internal override bool IsSubContentRelated(ContentEntry contentEntry)
        {
            return (FolderBasedProvider?.IsSubContentRelated(contentEntry) ?? false)
                || ArchiveBasedProvider.IsSubContentRelated(contentEntry);
        }

        internal override bool IsModelEntry(ContentEntry contentEntry)
        {
            return (FolderBasedProvider?.IsModelEntry(contentEntry) ?? false)
                || ArchiveBasedProvider.IsModelEntry(contentEntry);
        }

        internal override ContentEntry MapAsMainContentEntry(ref Dictionary<string, ContentEntry> mainContentEntries, ContentEntry contentEntry)
        {
            // Returns null and leaves mainContentEntries untouched.
            return null;
        }

        internal override Stream OpenContentStream(FileBasedContentEntry fileBasedContentEntry)
        {
            // on create main content goes to file backend
            return FolderBasedProvider.OpenContentStream(fileBasedContentEntry);
        }

        public override bool PrepareBundleModelResources()
        {
            return ArchiveBasedProvider.PrepareBundleModelResources()
                && (FolderBasedProvider?.PrepareBundleModelResources() ?? true);
        }

        internal override ContentEntry CreateModelEntry()
        {
            // The specification decides whether the model file lives inside the archive or in the
            // external folder.
            return BundleSpecification.DefaultModelLocationIsZipArchive
                ? ArchiveBasedProvider.CreateModelEntry()
                : FolderBasedProvider.CreateModelEntry();
        }

        internal override bool SetExternalContentPath(string path)
        {
            // No change is reported when the path equals the current one, including when both are
            // null. Otherwise the old folder provider is released as aborted, then either dropped
            // (null or empty path) or replaced by a newly initialized one; Initialize's result is
            // not checked. Returning true lets ProjectBundle notify its ContentMapper.
            if (FolderBasedProvider?.ContentBasePath == path)
            {
                return false;
            }

            if (FolderBasedProvider != null)
            {
                FolderBasedProvider.ReleaseResources(true);
            }

            if (string.IsNullOrEmpty(path))
            {
                FolderBasedProvider = null;
            }
            else
            {
                FolderBasedProvider = new FolderBasedContentProvider(BundleSpecification, path, ForCreate);
                FolderBasedProvider.Initialize();
            }

            return true;
        }

        /// <summary>
        /// Returns the locations that neither the archive nor the external folder holds, at most
        /// maxResults of them.
        /// </summary>
        public override IEnumerable<string> CheckAbsentDataSources(IEnumerable<string> locations, int maxResults)
        {
            // The archive is asked for every absent location with no limit, so the folder can then
            // decide which of them are really missing; the limit applies only at the last step,
            // and at least one result is kept when there is no folder. Example: maxResults 0 and
            // three locations absent from the archive, with no folder, yields the first of them.
            var absentInArchive = ArchiveBasedProvider.CheckAbsentDataSources(locations, int.MaxValue);
            return FolderBasedProvider == null
                ? absentInArchive.Take(Math.Max(maxResults, 1))
                : FolderBasedProvider.CheckAbsentDataSources(absentInArchive, maxResults);
        }
    }
}
