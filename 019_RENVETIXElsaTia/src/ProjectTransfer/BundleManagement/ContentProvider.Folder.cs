/*
 * Serves bundle content from a plain directory tree. In read mode it walks the base folder
 * recursively, hands each file to a callback as a FileBasedContentEntry, turns full paths into
 * paths relative to the base folder and opens files for reading. In create mode it writes new
 * content files under the base folder and creates directories as needed. Whether an entry is main,
 * sub or model content is decided by the bundle specification. The ForCreate flag from the base
 * class picks the branch each operation takes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.ProjectTransfer.BundleManagement
{
    public class FolderBasedContentProvider : ContentProvider
    {
        internal override MediaContentLocationType ContentLocationType => MediaContentLocationType.Folder;
        public string ContentBasePath { get; private set; }
        /// <summary>
        /// Set after the first call to ValidateContentBasePath, so the base directory is checked
        /// and created only once per instance; if the directory is removed later, the add methods
        /// do not recreate it.
        /// </summary>
        private bool ValidateContentBasePathDone;
        /// <summary>
        /// The folder provider is its own external provider; the combined archive-and-folder
        /// provider exposes its inner folder provider through this same property.
        /// </summary>
        public override ContentProvider ExternalContentProvider { get => this; }
        public override string MainFileSystemPath { get => ContentBasePath; }

        public FolderBasedContentProvider(
            ProjectBundleSpecification bundleSpecification,
            string basePath,
            bool forCreate) : base(bundleSpecification, forCreate)
        {
            // PathSeparator, a base-class member, is set to backslash; RelativeFilePathFor appends
            // it to the base path when it is missing.
            PathSeparator = DefaultPathSeparator;
            ContentBasePath = basePath;
        }

        internal override Stream OpenContentStream(FileBasedContentEntry fileBasedContentEntry)
        {
            var filePath = fileBasedContentEntry.FullFilePath;
            // In create mode the directory chain is created first; a path with no directory part,
            // such as a bare file name, yields null instead of a stream.
            if (ForCreate)
            {
                if (!EnsurePathToBePresent(filePath))
                {
                    return null;
                }
                // File.Create truncates an existing file before writing.
                return File.Create(filePath);
            }

            // In read mode a missing file yields null rather than an exception, so callers must
            // check the result.
            if (!File.Exists(filePath))
            {
                return null;
            }

            return File.OpenRead(filePath);
        }

        /// <summary>
        /// Returns true only when the file's parent directory exists after the call;
        /// Directory.CreateDirectory also creates any missing ancestors.
        /// </summary>
        private bool EnsurePathToBePresent(string filePath)
        {
            var directory = Path.GetDirectoryName(filePath);
            if (string.IsNullOrEmpty(directory))
            {
                return false;
            }

            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            return Directory.Exists(directory);
        }

        public static char DefaultPathSeparator = '\\';

        /// <summary>
        /// Does nothing for bundles being created, when Initialize fails, or when the base folder
        /// does not exist.
        /// </summary>
        public override void WithContentEntriesDo(Action<ContentEntry> action)
        {
            if (ForCreate || !Initialize())
            {
                return;
            }

            var directoryInfo = new DirectoryInfo(ContentBasePath);
            if (!directoryInfo.Exists)
            {
                return;
            }

            WithContentEntriesDo(directoryInfo, action);
        }

        /// <summary>
        /// Walks depth-first: a directory's files are reported before its subdirectories are
        /// entered, each file with its full path as location and its byte length as content size.
        /// </summary>
        private void WithContentEntriesDo(DirectoryInfo directoryInfo, Action<ContentEntry> action)
        {
            foreach (var file in directoryInfo.GetFiles())
            {
                var contentEntry = new FileBasedContentEntry(this, ContentEntryType.Unspecified, file.FullName);
                InitializeHandle(contentEntry, file.FullName, file.Length);
                action(contentEntry);
            }

            foreach (var subDirInfo in directoryInfo.GetDirectories())
            {
                WithContentEntriesDo(subDirInfo, action);
            }
        }

        private void InitializeHandle(ContentEntry contentEntry, string location, long contentSize)
        {
            InitializeHandle(contentEntry, ContentLocationType, location, contentSize);
        }

        /// <summary>
        /// Example: base path C:\data and file C:\data\media\a.mp4; the separator is appended to
        /// give C:\data\, the prefix matches and media\a.mp4 is returned. A null or empty base
        /// path, a null input or a file outside the base folder yields null, which lets the
        /// combined provider fall back to the archive.
        /// </summary>
        internal override string RelativeFilePathFor(string fullFilePath)
        {
            var basePath = ContentBasePath;

            if (basePath == null || fullFilePath == null || !basePath.Any())
            {
                return null;
            }

            if (basePath.Last() != PathSeparator)
            {
                basePath += PathSeparator;
            }

            if (!fullFilePath.StartsWith(basePath))
            {
                return null;
            }

            return fullFilePath.Substring(basePath.Length);
        }

        internal override bool IsMainContentRelated(ContentEntry contentEntry)
        {
            // Entries that are not FileBasedContentEntry instances are rejected before the
            // specification is consulted; the two methods below follow the same rule.
            if (!(contentEntry is FileBasedContentEntry foxEntry))
            {
                return false;
            }

            return BundleSpecification.IsMainContentRelatedEntry(foxEntry);
        }

        internal override bool IsSubContentRelated(ContentEntry contentEntry)
        {
            if (!(contentEntry is FileBasedContentEntry foxEntry))
            {
                return false;
            }

            return BundleSpecification.IsSubContentRelatedEntryPath(foxEntry);
        }

        internal override bool IsModelEntry(ContentEntry contentEntry)
        {
            if (!(contentEntry is FileBasedContentEntry foxEntry))
            {
                return false;
            }

            return BundleSpecification.IsModelEntry(foxEntry);
        }

        public override bool PrepareBundleModelResources()
        {
            // not required - folders are there always...
            return true;
        }

        internal override ContentEntry CreateModelEntry()
        {
            // NewForModel gets only the specification's default model file name, not a path joined
            // with the base folder.
            var modelFileName = BundleSpecification.DefaultModelFileName();

            return ContentEntry.NewForModel(this, modelFileName);
        }

        /// <summary>
        /// The specification maps each location to an external path, and the file is looked up
        /// below the base folder; a location with no mapped path counts as absent. The limit check
        /// comes after the add, so a maxResults of 0 still returns one location when any is absent.
        /// Example: maxResults 2 with locations a, b, c all missing returns a and b.
        /// </summary>
        public override IEnumerable<string> CheckAbsentDataSources(IEnumerable<string> locations, int maxResults)
        {
            var result = new List<string>();

            foreach (var location in locations)
            {
                var path = BundleSpecification.GetExternalContentPathForLocation(location);
                if (string.IsNullOrEmpty(path) || !ContainsFileWithRelativePath(path))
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

        private bool ContainsFileWithRelativePath(string path)
        {
            return !string.IsNullOrEmpty(path) && File.Exists(Path.Combine(ContentBasePath, path));
        }

        public override ContentEntry AddContent(string fileName, IContentReadAccess readAccessor)
        {
            // The base folder is created on first use. In the copy branch, File.Copy without
            // overwrite throws if the target already exists, while the stream branch truncates an
            // existing file through File.Create.
            ValidateContentBasePath();
            var targetFilePath = Path.Combine(ContentBasePath, fileName);
            if (readAccessor.IsWithReadableFileBetterThanWithContentReadStreamDo())
            {
                // due to possibly big files (multi-media!) just copy it instead of reading it into memory..
                File.Copy(readAccessor.GetContentFileName(), targetFilePath);
            }
            else
            {
                readAccessor.WithContentReadStreamDo(readStream =>
                {
                    using (var targetContentStream = File.Create(targetFilePath))
                    {
                        // ReSharper disable once MethodSupportsCancellation
                        readStream.CopyTo(targetContentStream);
                    }
                });
            }
            var contentEntry = ContentEntry.NewForMainContent(this, targetFilePath);
            // Here the identifier always comes from the accessor; in the stream overload below it
            // is optional.
            RegisterContentEntry(contentEntry, readAccessor.GetContentIdentifier());
            return contentEntry;
        }

        public override ContentEntry AddContent(string fileName, Stream readStream, ContentIdentifier? contentIdentifier = null)
        {
            ValidateContentBasePath();
            var targetFilePath = Path.Combine(ContentBasePath, fileName);
            using (var targetContentStream = File.Create(targetFilePath))
            {
                // ReSharper disable once MethodSupportsCancellation
                readStream.CopyTo(targetContentStream);
            }

            var contentEntry = ContentEntry.NewForMainContent(this, targetFilePath);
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

        private void ValidateContentBasePath()
        {
            if (ValidateContentBasePathDone)
            {
                return;
            }

            // ReSharper disable once InvertIf
            if (!Directory.Exists(ContentBasePath))
            {
                Directory.CreateDirectory(ContentBasePath);
            }

            ValidateContentBasePathDone = true;
        }
    }
}
