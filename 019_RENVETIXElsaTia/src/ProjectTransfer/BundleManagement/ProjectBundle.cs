/*
 * Models a project bundle's contents as entries read either from a zip archive or from a folder on
 * disk, and groups them under main content entries with children and attachments plus one model
 * entry. A ContentProvider subclass enumerates its entries through WithContentEntriesDo.
 * ContentMapper.CacheEntries passes each entry to CacheNextEntry, which asks the provider whether
 * the entry is main-content-related, sub-content-related or the model, maps it, and records it by
 * relative path. Main entries are keyed by the data source location that the bundle specification
 * derives from an entry. New content goes through the provider's AddContent overloads, and
 * RegisterContentEntry then sets the entry's handle and ReferenceId.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ZipSupport;

namespace RENVETIX.ElsaTia.ProjectTransfer.BundleManagement
{
    /// <summary>
    /// Base for one piece of bundle content; subclasses supply the path separator, how the stream
    /// is opened, and how a placeholder entry is created and later filled.
    /// </summary>
    public abstract class ContentEntry
    {
        /// <summary>
        /// Combinable flags value; AsMainContentEntry and AsModelContentEntry overwrite it in place
        /// after construction.
        /// </summary>
        public ContentEntryType Type;
        private string _Name;

        protected ContentEntry(ContentProvider contentProvider, ContentEntryType type)
        {
            ContentProvider = contentProvider;
            Type = type;
        }

        public abstract char PathSeparator { get; }
        public abstract string RelativeEntryPathWithSlashSeparator{  get; }
        public ContentProvider ContentProvider { get; }
        public string RelativeEntryPath { get; protected set; }

        public string Name
        {
            get => _Name;
            // Skips work when the name is unchanged and keeps FileExtension in step with the name,
            // e.g. "report.pdf" gives ".pdf"; a null name is treated as empty and gives "".
            protected set
            {
                if (_Name == value)
                    return;
                _Name = value;
                FileExtension = Path.GetExtension(_Name ?? string.Empty);
            }
        }

        /// <summary>
        /// Publicly settable, but any later change of Name overwrites it.
        /// </summary>
        public string FileExtension { get; set; }
        /// <summary>
        /// Strips one leading dot: ".pdf" becomes "pdf", "pdf" stays "pdf", and null or empty is
        /// returned unchanged.
        /// </summary>
        public string FileExtensionWithoutDot => (!string.IsNullOrEmpty(FileExtension) && (FileExtension[0] == '.'))
            ? FileExtension.Substring(1) : FileExtension;

        public virtual MediaContentHandle Handle { get; set; }
        public string ReferenceId { get; set; }
        public string FolderName { get; protected set; }
        public string FullFolderName { get; protected set; }
        public string[] SplitPath(string path) => SplitPath(path, PathSeparator);
        /// <summary>
        /// Returns null for a null or empty path; empty segments are dropped, so "a//b/" with '/'
        /// yields ["a","b"].
        /// </summary>
        public static string[] SplitPath(string path, char pathSeparator) 
            => string.IsNullOrEmpty(path) ? default : path.Split(pathSeparator, StringSplitOptions.RemoveEmptyEntries);
        public string PathAppend(string[] pathComponents) => PathAppend(pathComponents, PathSeparator);
        /// <summary>
        /// Joins components, adding the separator only when the path built so far does not already
        /// end with it: ["a","b","c"] with '/' gives "a/b/c", and an empty array gives "". The
        /// array must not be null, and when there is more than one component the first must be
        /// non-empty, because Last() is read from it.
        /// </summary>
        public static string PathAppend(string[] pathComponents, char pathSeparator)
        {
            if (!pathComponents.Any())
                return string.Empty;
            var currentPath = pathComponents[0];
            for(int i = 1; i < pathComponents.Length; i++)
            {
                var last = currentPath.Last();
                if(!last.Equals(pathSeparator))
                    currentPath += pathSeparator;
                currentPath += pathComponents[i];
            }
            return currentPath;
        }

        /// <summary>
        /// Re-joins a path with a different separator; null or empty returns null, and leading or
        /// trailing separators are lost because SplitPath drops empty segments, e.g. "/a/b/" from
        /// '/' to '|' gives "a|b".
        /// </summary>
        public static string ConvertPath(string path, char sourcePathSeparator, char targetPathSeparator) 
            => string.IsNullOrEmpty(path) ? default 
            : PathAppend(SplitPath(path, sourcePathSeparator), targetPathSeparator);

        /// <summary>
        /// Entries grouped under this one as its main content; ChildAsAttachment and
        /// AllChildsAsAttachment move them into Attachments.
        /// </summary>
        public List<ContentEntry> Childs = new List<ContentEntry>();
        public List<ContentEntry> Attachments = new List<ContentEntry>();
        /// <summary>
        /// Stores the relative path first, then derives the folder caches from its components.
        /// </summary>
        protected void InitNameCaches(string relativeEntryPath)
        {
            RelativeEntryPath = relativeEntryPath;
            InitNameCaches(SplitPath(relativeEntryPath));
        }

        /// <summary>
        /// For ["docs","sub","file.txt"], FolderName is "sub" and FullFolderName is "docs" joined
        /// to "sub". A single component gives "" for both, because Take(0) yields an empty array,
        /// which PathAppend turns into "". Null components also give "" for both.
        /// </summary>
        protected virtual void InitNameCaches(string[] pathComponents)
        {
            FolderName = (pathComponents == null || (pathComponents.Length < 2)) 
                ? string.Empty : pathComponents[(pathComponents.Length - 2)];
            FullFolderName = ((pathComponents == null) || !pathComponents.Any()) ? string.Empty 
                : PathAppend(pathComponents.Take(pathComponents.Length-1).ToArray());
        }

        /// <summary>
        /// Combines the provider's base path with the relative path so that the entry receives a
        /// full path; its constructor turns this back into a relative path through the provider's
        /// RelativeFilePathFor.
        /// </summary>
        public static ContentEntry NewFor(FolderBasedContentProvider contentProvider, ContentEntryType contentEntryType,
            string relativeFilePath)
        {
            var filePath = Path.Combine(contentProvider.ContentBasePath, relativeFilePath);
            return new FileBasedContentEntry(contentProvider, contentEntryType, filePath);
        }

        public static ContentEntry NewForModel(FolderBasedContentProvider contentProvider, string relativeFilePath)
            => NewFor(contentProvider, ContentEntryType.Model, relativeFilePath);

        public static ContentEntry NewForMainContent(FolderBasedContentProvider contentProvider, string relativeFilePath)
            => NewFor(contentProvider, ContentEntryType.Main | ContentEntryType.Document, relativeFilePath);

        /// <summary>
        /// Zip-based counterparts of the factory methods; the entry takes its name and path from
        /// the zip entry itself.
        /// </summary>
        public static ContentEntry NewFor(ContentProvider contentProvider, ContentEntryType contentEntryType, SplittedZipEntry entry)
            => new ZipBasedContentEntry(contentProvider, contentEntryType, entry);

        public static ContentEntry NewForModel(ContentProvider contentProvider, SplittedZipEntry entry)
            => NewFor(contentProvider, ContentEntryType.Model, entry);

        public static ContentEntry NewForMainContent(ContentProvider contentProvider, SplittedZipEntry entry)
            => NewFor(contentProvider, (ContentEntryType.Main | ContentEntryType.Document), entry);

        public static ContentEntry NewForAttachment(ContentProvider contentProvider, SplittedZipEntry entry)
            => NewFor(contentProvider, ContentEntryType.DocumentAttachment, entry);

        public ContentEntry AddChild(ContentEntry subEntry)
        {
            Childs.Add(subEntry);
            return subEntry;
        }

        public ContentEntry AddAttachment(ContentEntry subEntry)
        {
            Attachments.Add(subEntry);
            return subEntry;
        }

        /// <summary>
        /// The dictionary is passed by ref to the provider, which may add a new main entry under
        /// the data source location.
        /// </summary>
        internal ContentEntry MapAsMainContentEntry(ref Dictionary<string, ContentEntry> mainContentEntries) 
            => ContentProvider.MapAsMainContentEntry(ref mainContentEntries, this);
        /// <summary>
        /// Adds the entry to Attachments even if it was not among Childs, since the result of
        /// Remove is not checked.
        /// </summary>
        internal void ChildAsAttachment(ContentEntry attachmentEntry)
        {
            Childs.Remove(attachmentEntry);
            Attachments.Add(attachmentEntry);
        }

        /// <summary>
        /// Leaves Childs empty and keeps the previous child order at the end of Attachments.
        /// </summary>
        internal void AllChildsAsAttachment()
        {
            Attachments.AddRange(Childs);
            Childs.Clear();
        }
        /// <summary>
        /// Does nothing for a provider opened for creation; otherwise copies the whole content
        /// stream into writeStream and disposes the source stream afterwards.
        /// </summary>
        public void CopyToStream(Stream writeStream)
        {
            if (ContentProvider.ForCreate)
                return;

            using (var mediaStream = OpenContentStream())
            {
                mediaStream.CopyTo(writeStream);
            }
        }

        public abstract MediaImportComponent GetMediaImportComponent();

        internal bool IsMainContentRelated() => ContentProvider.IsMainContentRelated(this);
        internal bool IsSubContentRelated() => ContentProvider.IsSubContentRelated(this);
        internal bool IsModelEntry() => ContentProvider.IsModelEntry(this);
        public abstract Stream OpenContentStream();
        /// <summary>
        /// Creates a sourceless entry of the same kind and Type holding this entry as its only
        /// child; used when a related entry arrives before the entry that describes the main
        /// content.
        /// </summary>
        internal abstract ContentEntry NewEntryWithThisAsChild();
        /// <summary>
        /// Takes over the other entry's source so a placeholder created by NewEntryWithThisAsChild
        /// becomes the real main entry; an entry of another subclass is ignored.
        /// </summary>
        internal abstract void ConsolidateWith(ContentEntry contentEntry);

        /// <summary>
        /// Changes this instance rather than a copy, so the caller receives the same reference.
        /// </summary>
        internal ContentEntry AsMainContentEntry()
        {
            Type = ContentEntryType.Main | ContentEntryType.Document;
            return this;
        }

        internal ContentEntry AsModelContentEntry()
        {
            Type = ContentEntryType.Model;
            return this;
        }

        /// <summary>
        /// The provider builds the handle from this entry's relative path and the identifier's
        /// size.
        /// </summary>
        internal void InitializeHandle(ContentIdentifier contentIdentifier) => ContentProvider.InitializeHandle(this, contentIdentifier);
    }

    /// <summary>
    /// Entry backed by a zip archive entry; a null zip entry produces a placeholder with no name,
    /// no path and no stream.
    /// </summary>
    public class ZipBasedContentEntry : ContentEntry
    {
        public override char PathSeparator => ZipArchiveBasedContentProvider.DefaultPathSeparator;
        /// <summary>
        /// Zip paths already use the zip separator, so the relative path is returned unchanged.
        /// </summary>
        public override string RelativeEntryPathWithSlashSeparator => RelativeEntryPath;
        public SplittedZipEntry ZipEntry { get; private set; }
        public ZipBasedContentEntry(ContentProvider contentProvider, ContentEntryType type, SplittedZipEntry entry) 
            : base(contentProvider, type)
        {
            InitializeZipEntry(entry);
        }

        /// <summary>
        /// With a null entry, Name stays null (the setter returns early because the value is
        /// unchanged), so FileExtension stays unset, RelativeEntryPath becomes null, and both
        /// folder caches become "".
        /// </summary>
        private void InitializeZipEntry(SplittedZipEntry zipEntry)
        {
            ZipEntry = zipEntry;
            Name = ZipEntry?.Name;
            InitNameCaches(ZipEntry?.FullName);
        }

        internal override ContentEntry NewEntryWithThisAsChild()
        {
            var newEntry = new ZipBasedContentEntry(ContentProvider, Type, null);
            newEntry.AddChild(this);
            return newEntry;
        }

        /// <summary>
        /// Only another zip-based entry can fill this one; it re-runs the full initialization so
        /// the name, extension and folder caches all follow the new zip entry.
        /// </summary>
        internal override void ConsolidateWith(ContentEntry contentEntry)
        {
            var otherZipBasedEntry = contentEntry as ZipBasedContentEntry;
            if (otherZipBasedEntry == null)
                return;
            InitializeZipEntry(otherZipBasedEntry.ZipEntry);
        }

        /// <summary>
        /// Returns null while the entry is still a placeholder.
        /// </summary>
        public override Stream OpenContentStream() => ZipEntry?.Open();

        /// <summary>
        /// Converts a path from zip separators to folder separators.
        /// </summary>
        public static string ConvertToCounterpartPath(string path)
        =>  ConvertPath(path, ZipArchiveBasedContentProvider.DefaultPathSeparator
            , FolderBasedContentProvider.DefaultPathSeparator);

        /// <summary>
        /// The import component receives CopyToStream, so the content is streamed out of the
        /// archive.
        /// </summary>
        public override MediaImportComponent GetMediaImportComponent()
        {
            var fileExtensionWithoutDot = FileExtensionWithoutDot;
            return new MediaImportComponent(CopyToStream, fileExtensionWithoutDot);
        }
    }

    /// <summary>
    /// Entry backed by a file under the provider's folder; the relative path and name are derived
    /// from the full file path.
    /// </summary>
    public class FileBasedContentEntry : ContentEntry
    {
        public override char PathSeparator => FolderBasedContentProvider.DefaultPathSeparator;

        public string FullFilePath { get; private set; }
        /// <summary>
        /// The relative path rebuilt with the zip separator instead of the folder separator; null
        /// stays null.
        /// </summary>
        public override string RelativeEntryPathWithSlashSeparator
            => (RelativeEntryPath == null) ? null
            : PathAppend(SplitPath(RelativeEntryPath), ZipArchiveBasedContentProvider.DefaultPathSeparator);

        public FileBasedContentEntry(ContentProvider contentProvider, ContentEntryType type, string fullFilePath)
            : base(contentProvider, type)
        {
            InitializeFullFilePath(fullFilePath);
        }

        /// <summary>
        /// The provider turns the full path into the relative path that every name cache and the
        /// mapper key depend on.
        /// </summary>
        private void InitializeFullFilePath(string fullFilePath)
        {
            FullFilePath = fullFilePath;
            var relativeEntryPath = ContentProvider.RelativeFilePathFor(FullFilePath);
            InitNameCaches(relativeEntryPath);
        }

        /// <summary>
        /// Base caches are filled first; the name is the last path component, or "" when there is
        /// none, unlike the zip entry, which uses the zip entry's own name.
        /// </summary>
        protected override void InitNameCaches(string[] pathComponents)
        {
            base.InitNameCaches(pathComponents);
            Name = pathComponents?.LastOrDefault() ?? string.Empty;
        }

        internal override ContentEntry NewEntryWithThisAsChild()
        {
            var newEntry = new FileBasedContentEntry(ContentProvider, Type, null);
            newEntry.AddChild(this);
            return newEntry;
        }

        /// <summary>
        /// Only another file-based entry can fill this one; the path and all caches are then
        /// re-derived from its full file path.
        /// </summary>
        internal override void ConsolidateWith(ContentEntry contentEntry)
        {
            var otherFileBasedEntry = contentEntry as FileBasedContentEntry;
            if (otherFileBasedEntry == null)
                return;
            InitializeFullFilePath(otherFileBasedEntry.FullFilePath);
        }

        /// <summary>
        /// Opening is delegated to the provider instead of reading FullFilePath directly.
        /// </summary>
        public override Stream OpenContentStream() => ContentProvider.OpenContentStream(this);

        /// <summary>
        /// One-argument overload that converts folder separators to zip separators.
        /// </summary>
        public static string ConvertPath(string path)
            => ConvertPath(path, FolderBasedContentProvider.DefaultPathSeparator
                , ZipArchiveBasedContentProvider.DefaultPathSeparator);

        /// <summary>
        /// The import component receives CopyToFile, so the file is copied directly instead of
        /// streamed.
        /// </summary>
        public override MediaImportComponent GetMediaImportComponent()
        {
            var fileExtensionWithoutDot = FileExtensionWithoutDot;
            return new MediaImportComponent(CopyToFile, fileExtensionWithoutDot);
        }

        /// <summary>
        /// File.Copy without overwrite throws an IOException if the target file already exists.
        /// </summary>
        public void CopyToFile(FileInfo targetFile) => File.Copy(FullFilePath, targetFile.FullName);
    }

    /// <summary>
    /// Builds and holds the lookup tables for one bundle: every mapped entry by relative path, main
    /// entries by data source location, and the single model entry.
    /// </summary>
    public class ContentMapper
    {
        /// <summary>
        /// A live view of the dictionary values, read from the current dictionary each time because
        /// ResetEntryCaches replaces it.
        /// </summary>
        public IReadOnlyCollection<ContentEntry> MainContentEntries => MainContentEntriesDict?.Values;

        /// <summary>
        /// Read through the bundle on each access, so a provider swapped on the bundle is picked
        /// up.
        /// </summary>
        private ContentProvider ContentProvider => ProjectBundleProvider.ContentProvider;
        public ProjectBundleInfo ProjectBundleInfo => ProjectBundleProvider.Info;

        private ProjectBundle ProjectBundleProvider;

        /// <summary>
        /// Keyed by RelativeEntryPath; a later entry with the same path replaces the earlier one.
        /// </summary>
        private Dictionary<string, ContentEntry> AllContentEntries = new ();
        private Dictionary<string, ContentEntry> MainContentEntriesDict = new ();

        public ContentMapper(ProjectBundle projectBundle)
        {
            ProjectBundleProvider = projectBundle;
        }

        internal void CacheEntries() => ContentProvider.WithContentEntriesDo(ce => CacheNextEntry(ce));

        /// <summary>
        /// Checks run in order and the first match wins; an entry matching none is skipped. A
        /// main-related entry whose mapping returns null (no data source location) is not
        /// registered, and a sub-content-related entry is retyped as main but not added to
        /// MainContentEntriesDict. The return value is always true.
        /// </summary>
        private bool CacheNextEntry(ContentEntry nextContentEntry)
        {
            ContentEntry newContentEntry = null;
            if (nextContentEntry.IsMainContentRelated())
                newContentEntry = nextContentEntry.MapAsMainContentEntry(ref MainContentEntriesDict);
            else if (nextContentEntry.IsSubContentRelated())
                newContentEntry = nextContentEntry.AsMainContentEntry();
            else if (nextContentEntry.IsModelEntry())
                newContentEntry = MapModelEntry(nextContentEntry);
            if (newContentEntry == null)
                return true;
            NewRegisterContentEntry(newContentEntry);
            return true;
        }

        /// <summary>
        /// Replaces any existing model entry without the duplicate check done in MapModelEntry.
        /// </summary>
        internal void CreateModelEntry()
        {
            ModelEntry = ContentProvider.CreateModelEntry();
        }

        private void NewRegisterContentEntry(ContentEntry newContentEntry)
        {
            AllContentEntries[newContentEntry.RelativeEntryPath] = newContentEntry;
        }

        /// <summary>
        /// The action must not add to or remove from MainContentEntriesDict, since changing a
        /// Dictionary while enumerating it throws InvalidOperationException.
        /// </summary>
        internal void WithMainContentEntriesDo(Action<ContentEntry> action)
        {
            foreach (var mainContentEntry in MainContentEntriesDict.Values)
            {
                action(mainContentEntry);
            }
        }

        /// <summary>
        /// Stores the new zip-based main entry under the location, replacing any entry already
        /// stored there.
        /// </summary>
        private ContentEntry AddNewMainContentEntry(string dataSourceLocation, SplittedZipEntry zipEntry)
        {
            var mainContentEntry = ContentEntry.NewForMainContent(ContentProvider, zipEntry);
            MainContentEntriesDict[dataSourceLocation] = mainContentEntry;
            return mainContentEntry;
        }

        public void ValidateChildsAndAttachments() => ProjectBundleProvider.Specification.ValidateChildsAndAttachments(this);

        /// <summary>
        /// Null or empty locations and unknown locations both return null.
        /// </summary>
        public ContentEntry GetMainContentEntryForLocation(string dataSourceLocation)
        {
            if(string.IsNullOrEmpty(dataSourceLocation))
                return null;
            ContentEntry mainContentEntry = null;
            MainContentEntriesDict.TryGetValue(dataSourceLocation, out mainContentEntry);
            return mainContentEntry;
        }

        /// <summary>
        /// Keys are copied to an array first because entries are removed while iterating. External
        /// entries are dropped from AllContentEntries only; MainContentEntriesDict is not purged
        /// here. The external provider's entries are then cached again, and validation is skipped
        /// when creating a bundle.
        /// </summary>
        internal void OnExternalContentProviderChanged()
        {
            var relativeEntryPaths = AllContentEntries.Keys.ToArray();
            foreach(var relativeEntryPath in relativeEntryPaths)
            {
                var contentEntry = AllContentEntries[relativeEntryPath];
                if(ProjectBundleInfo.Specification.IsExternalContent(contentEntry))
                    AllContentEntries.Remove(relativeEntryPath);
            }

            var externalContentProvider = ContentProvider.ExternalContentProvider;
            if (externalContentProvider == null)
                return;

            externalContentProvider.WithContentEntriesDo(ce => CacheNextEntry(ce));

            if (ContentProvider.ForCreate)
                return;

            ValidateChildsAndAttachments();
        }

        /// <summary>
        /// New dictionary instances are assigned rather than cleared, and the model entry is
        /// forgotten so a new one can be mapped.
        /// </summary>
        internal void ResetEntryCaches()
        {
            AllContentEntries = new ();
            ModelEntry = null;
            
            MainContentEntriesDict = new ();
        }

        public ContentEntry ModelEntry { get; private set; }


        /// <summary>
        /// Calls SignalDuplicateModelEntry when a model entry was already mapped, then retypes the
        /// entry as the model and records it.
        /// </summary>
        private ContentEntry MapModelEntry(ContentEntry desiredModelEntry)
        {
            if(ModelEntry != null)
                ProjectBundleException.SignalDuplicateModelEntry();
            ModelEntry = desiredModelEntry.AsModelContentEntry();
            return ModelEntry;
        }
    }

    /// <summary>
    /// Source of bundle entries, such as a folder or a zip archive, optionally paired with a
    /// separate provider for external content.
    /// </summary>
    public abstract class ContentProvider
    {
        public char PathSeparator { get; protected set; }
        internal abstract MediaContentLocationType ContentLocationType { get; }
        public abstract string MainFileSystemPath { get; }
        public ProjectBundleSpecification BundleSpecification { get ; }
        public BundleIntegrity Integrity { get ; protected set; }
        public bool ForCreate { get; }
        public bool Initialized { get; protected set; }

        public ContentProvider(ProjectBundleSpecification bundleSpecification, bool forCreate)
        {
            BundleSpecification = bundleSpecification;
            ForCreate = forCreate;
        }

        protected virtual bool DoInitialize() => true;

        /// <summary>
        /// Runs DoInitialize at most once successfully; a false result leaves Initialized unset, so
        /// a later call tries again.
        /// </summary>
        public bool Initialize()
        {
            if (Initialized)
                return true;

            if (!DoInitialize())
                return false;

            return Initialized = true;
        }

        public virtual void ReleaseResources(bool aborted)
        {
        }
        /// <summary>
        /// Without an external provider (the base returns null), content preferred as external goes
        /// to the default provider.
        /// </summary>
        public ContentEntry AddContent(string fileName, IContentReadAccess readAccessor, bool preferredExternal) 
        {
            var contentProvider = preferredExternal ? ExternalContentProvider : DefaultContentProvider;
            return (contentProvider ?? DefaultContentProvider).AddContent(fileName, readAccessor);
        }
        /// <summary>
        /// The read-only memory stream is disposed when AddContent returns, so the provider must
        /// read it fully during that call.
        /// </summary>
        public ContentEntry AddTextContentUtf8Encoded(string textFileEntryName, string plainTextContent)
        {
            using (var contentStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(plainTextContent), false))
                return DefaultContentProvider.AddContent(textFileEntryName, contentStream);
        }

        /// <summary>
        /// Only attaches when AddFileContent returned an entry.
        /// </summary>
        public void AddAttachmentFileAs(ContentEntry mainContentEntry, string sourceFilePath, string fileEntryName)
        {
            var fileInfo = new FileInfo(sourceFilePath);
            var attachmentContentEntry = AddFileContent(fileInfo, fileEntryName);
            if (attachmentContentEntry == null)
                return;
            AttachTo(mainContentEntry, attachmentContentEntry);
        }

        /// <summary>
        /// The entry name defaults to the source file's name; the stream is open only for the
        /// duration of AddContent, and the identifier is built from the FileInfo.
        /// </summary>
        public ContentEntry AddFileContent(FileInfo sourceFile, string fileEntryName = null)
        {
            fileEntryName = fileEntryName ?? sourceFile.Name;

            ContentEntry attachmentContentEntry = null;
            using (var attachmentStream = sourceFile.OpenRead())
                attachmentContentEntry = AddContent(fileEntryName, attachmentStream, 
                    new ContentIdentifier(sourceFile));
            return attachmentContentEntry;
        }

        public abstract ContentEntry AddContent(string fileName, IContentReadAccess readAccessor);
        public abstract ContentEntry AddContent(string fileName, Stream readStream, ContentIdentifier? contentIdentifier = default);

        public virtual ContentProvider DefaultContentProvider => this;
        public virtual ContentProvider ExternalContentProvider => null;

        private void AttachTo(ContentEntry mainContentEntry, ContentEntry attachmentContentEntry) 
            => mainContentEntry.AddAttachment(attachmentContentEntry);

        public abstract void WithContentEntriesDo(Action<ContentEntry> action);
        public virtual string ExternalContentPath => null;
        internal abstract Stream OpenContentStream(FileBasedContentEntry fileBasedContentEntry);
        public abstract bool PrepareBundleModelResources();
        /// <summary>
        /// Returns null when the specification yields no data source location. An entry describing
        /// main content becomes the main entry for that location, or fills an existing placeholder
        /// through ConsolidateWith; the main entry is returned. Any other related entry becomes a
        /// child, and a placeholder is created when no main entry exists yet; the entry itself is
        /// returned. Example: related entry R arrives first, so placeholder P holds R; then
        /// describing entry D arrives, and P takes D's source and is returned.
        /// </summary>
        internal virtual ContentEntry MapAsMainContentEntry(ref Dictionary<string, ContentEntry> mainContentEntries, ContentEntry contentEntry)
        {
            var dataSourceLocation = BundleSpecification.VerifyMainEntryAndGetDataSourceLocation(contentEntry);
            if (string.IsNullOrEmpty(dataSourceLocation))
                return null;
            ContentEntry mainContentEntry = null;
            mainContentEntries.TryGetValue(dataSourceLocation, out mainContentEntry);
            ContentEntry mappedContentEntry = null;
            if (BundleSpecification.MainContentRelatedEntryDescribesMainContent(contentEntry))
            {
                if (mainContentEntry == null)
                {
                    mainContentEntry = contentEntry.AsMainContentEntry();
                    mainContentEntries[dataSourceLocation] = mainContentEntry;
                }
                else
                    mainContentEntry.ConsolidateWith(contentEntry);
                mappedContentEntry = mainContentEntry;
            }
            else
            {
                if (mainContentEntry == null)
                {
                    mainContentEntry = contentEntry.NewEntryWithThisAsChild();
                    mainContentEntries[dataSourceLocation] = mainContentEntry;
                    mappedContentEntry = contentEntry;
                }
                else
                    mappedContentEntry = mainContentEntry.AddChild(contentEntry);
            }
            return mappedContentEntry;
        }
        internal abstract bool IsMainContentRelated(ContentEntry contentEntry);
        internal abstract bool IsSubContentRelated(ContentEntry contentEntry);
        internal abstract ContentEntry CreateModelEntry();
        internal abstract bool IsModelEntry(ContentEntry contentEntry);
        internal abstract string RelativeFilePathFor(string fullFilePath);
        /// <summary>
        /// Builds a handle carrying only the content size, with no hash bytes, and sets the
        /// location on it.
        /// </summary>
        protected void InitializeHandle(ContentEntry contentEntry
            , MediaContentLocationType contentLocationType, string location, long contentSize)
        {
            var mediaContentHandle = new MediaContentHandle(contentLocationType
                , new ContentIdentifier(contentSize, (byte[])null));
            mediaContentHandle.ContentLocation = location;
            contentEntry.Handle = mediaContentHandle;
        }

        public abstract IEnumerable<string> CheckAbsentDataSources(IEnumerable<string> locations, int maxResults);
        /// <summary>
        /// Without an external provider, every given location up to maxResults is reported absent;
        /// otherwise a null result from the external provider becomes an empty sequence. The
        /// locations are enumerated twice on the first path.
        /// </summary>
        public IEnumerable<string> CheckAbsentExternalDataSources(IEnumerable<string> locations, int maxResults) 
            => (ExternalContentProvider == null) ? locations.Take(Math.Min(maxResults, locations.Count()))
            : (ExternalContentProvider.CheckAbsentDataSources(locations, maxResults) ?? Array.Empty<string>());

        /// <summary>
        /// Returning false means the provider does not support setting an external content path.
        /// </summary>
        internal virtual bool SetExternalContentPath(string path) => false;

        /// <summary>
        /// The handle is created with the relative path and size, then given the full identifier.
        /// </summary>
        internal void InitializeHandle(ContentEntry contentEntry, ContentIdentifier contentIdentifier)
        {
            InitializeHandle(contentEntry, ContentLocationType, contentEntry.RelativeEntryPath, contentIdentifier.Size);
            contentEntry.Handle.SetContentIdentifier(contentIdentifier);
        }

        /// <summary>
        /// The handle must be set before the ReferenceId is derived, matching the order in which
        /// entries are registered here.
        /// </summary>
        protected void RegisterContentEntry(ContentEntry contentEntry, ContentIdentifier contentIdentifier)
        {
            contentEntry.InitializeHandle(contentIdentifier);
            RegisterContentEntry(contentEntry);
        }

        protected void RegisterContentEntry(ContentEntry contentEntry)
        {
            contentEntry.ReferenceId = BundleSpecification.VerifyMainEntryAndGetDataSourceLocation(contentEntry);
        }
    }
}
