/*
 * Reads a mobile transfer bundle and serves its document entries as media content; the bundle is
 * either a zip archive or a folder holding one .hprx model file. The static On picks the folder or
 * zip subclass, turns down bundles whose creator product is not mobile, and then runs
 * PostInitialize. Initialize opens the model description stream as XML and reads the storedHU root
 * for the bundle version and creator. Entries are registered in AllContentEntries under their full
 * name with a Documents media handle. Read requests map a handle's ContentLocation back to an
 * entry and open its stream. ValidateChildsAndAttachments fills the Attachments lists that
 * ConnectToMedium reads for PDF media.
 */
using System.IO.Compression;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Product;
using RENVETIX.ElsaTia.ZipSupport;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RENVETIX.ElsaTia.ProjectTransfer.MobileTransferProject;

/// <summary>
/// Shared base for both bundle layouts. Subclasses supply the path separator and entry caching.
/// This class holds the entry tables, the XML model reader and the content provider behaviour.
/// </summary>
public abstract class MobileTransferProject
    : IDisposable, IReadContentProvider, IContentProviderBase
{
    private Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Separator used by EntryIsMainContentRelated and DocumentPath when testing and building paths
    /// under the documents folder.
    /// </summary>
    protected abstract char PathSeparator { get; }

    public abstract bool IsBasedOn(string projectFilePath);

    protected abstract void CacheEntries();

    public static readonly Version CurrentVersion = new(1, 0);

    // ReSharper disable once InconsistentNaming
    private RENVETIXXmlReader XmlReader;

    /// <summary>
    /// Filled by RetrieveCreatorInfo from the creator attributes; On reads IsMobile right after
    /// construction, so it must be set by then.
    /// </summary>
    public ProductInfo   ProductInfo;
    /// <summary>
    /// Bundle format version parsed from the root element's version attribute.
    /// </summary>
    public Version       Version;

    /// <summary>
    /// RetrieveCreatorInfo sets both flags to false, so these initial values hold only until the
    /// model is read.
    /// </summary>
    public bool ExpectsPasswordHash = true;
    // Auf Anwenderwunsch per Default MainContentEntries-Architektur benutzen.
    public bool ExpectsContentsTable = false;

    /// <summary>
    /// Lets Dispose call ReleaseResources at most once.
    /// </summary>
    private bool Disposed = false;

    /// <summary>
    /// Bit flags; the combined members OR Document with Child or Attachment, e.g. DocumentChild =
    /// 0x40 | 0x02 = 0x42.
    /// </summary>
    [Flags]
    public enum ContentEntryType
    {
        Main          = 0x0001,

        Child         = 0x0002,

        Attachment    = 0x0004,

        DocumentChild      = Document | Child,
        DocumentAttachment = Document | Attachment,

        /// <summary>
        /// 0x81 includes the 0x01 bit of Main, so a HasFlag(Main) test also matches Model.
        /// </summary>
        Model = 0x0081,

        Document = 0x0040,
    }

    /// <summary>
    /// One bundle item, backed by either a zip entry or a file on disk. Childs and Attachments hold
    /// the items grouped under it, and Handle is what media lookups hand out.
    /// </summary>
    public abstract class ContentEntry
    {
        #region Field

        public ContentEntryType         Type;
        public SplittedZipEntry         ZipEntry;
        public System.IO.FileInfo       FileInfo;
        public List<ContentEntry>       Childs = [];
        public List<ContentEntry>       Attachments = [];

        #endregion


        #region public Properties

        public abstract string Name {
            get;
        }

        public abstract string FullFolderName {
            get;
        }

        public abstract string FullName {
            get;
        }

        /// <summary>
        /// Assigned by RegisterContentEntry and null until then;
        /// MediaContentHandleForDataSourceLocation dereferences it.
        /// </summary>
        public virtual MediaContentHandle Handle { get; set; }

        public abstract long OriginalContentSize {
            get;
        }

        /// <summary>
        /// True when either backing source is set, even if the file has since vanished; only
        /// OriginalContentSize and OpenRead check for that.
        /// </summary>
        public virtual bool IsValid => (ZipEntry != null) || (FileInfo != null);

        #endregion


        #region Model

        /// <summary>
        /// Entry for the .hprx model description, typed Model.
        /// </summary>
        public static ContentEntry NewForModel(SplittedZipEntry entry)
		{
            return new ZipBasedContentEntry(ContentEntryType.Model, entry);
        }

        public static ContentEntry NewForModel(System.IO.FileInfo file, string basePath)
        {
            return new FolderBasedContentEntry(ContentEntryType.Model, file, basePath);
        }

        #endregion


        #region MainContent

        /// <summary>
        /// Main content is typed Main | Document, i.e. 0x01 | 0x40 = 0x41.
        /// </summary>
        public static ContentEntry NewForMainContent(SplittedZipEntry entry)
		{
            return new ZipBasedContentEntry(ContentEntryType.Main | ContentEntryType.Document, entry);
        }

        public static ContentEntry NewForMainContent(System.IO.FileInfo file, string basePath)
        {
            return new FolderBasedContentEntry(ContentEntryType.Main | ContentEntryType.Document, file, basePath);
        }

        #endregion


        #region Attachment

        /// <summary>
        /// Typed DocumentAttachment, 0x40 | 0x04 = 0x44.
        /// </summary>
        public static ContentEntry NewForAttachment(SplittedZipEntry entry)
		{
            return new ZipBasedContentEntry(ContentEntryType.DocumentAttachment, entry);
        }

        #endregion


        #region Child (old star, quote, colon stuff)

        /// <summary>
        /// Wraps the zip entry as a DocumentChild, appends it to Childs and returns it so the
        /// caller can register or nest it.
        /// </summary>
        public ContentEntry AddChild(SplittedZipEntry entry)
        {
            ContentEntry newContentEntry = new ZipBasedContentEntry(ContentEntryType.DocumentChild, entry);
            AddChild(newContentEntry);
            return newContentEntry;
        }

        public void AddChild(ContentEntry subEntry)
        {
            Childs.Add(subEntry);
        }

        /// <summary>
        /// Goes through NewForAttachment so the type matches a top-level attachment, then appends
        /// the entry to Attachments.
        /// </summary>
        public ContentEntry AddAttachment(SplittedZipEntry entry)
        {
            ContentEntry newContentEntry = NewForAttachment(entry);
            Attachments.Add(newContentEntry);

            return newContentEntry;
        }

        /// <summary>
        /// If the entry was not among Childs, Remove changes nothing and the entry is still
        /// appended to Attachments.
        /// </summary>
        internal void ChildAsAttachment(ContentEntry attachmentEntry)
        {
            Childs.Remove(attachmentEntry);
            Attachments.Add(attachmentEntry);
        }

        /// <summary>
        /// Appends every child to Attachments in its current order, then empties Childs.
        /// </summary>
        internal void AllChildsAsAttachment()
        {
            Attachments.AddRange(Childs);
            Childs.Clear();
        }

        #endregion
        /// <summary>
        /// Returns null when the backing source is absent; WithContentReadStreamDo turns that null
        /// into a missing-entry exception.
        /// </summary>
        public abstract System.IO.Stream OpenRead();
    }

    /// <summary>
    /// Entry backed by a file; its folder and full names are reported relative to the bundle folder
    /// passed as basePath.
    /// </summary>
    public class FolderBasedContentEntry : ContentEntry
    {
        private string BasePath;


        #region Getter

        public override string Name
        {
            get
            {
                if (FileInfo == null) return null;
                return FileInfo.Name;
            }
        }

        /// <summary>
        /// For a file lying directly in BasePath, DirectoryName equals BasePath, so
        /// BasePathRelative hands back that full path unchanged.
        /// </summary>
        public override string FullFolderName
        {
            get
            {
                if (FileInfo == null) return null;
                return BasePathRelative(FileInfo.DirectoryName);
            }
        }

        public override string FullName {
            get {
                if (FileInfo == null) return null;
                return BasePathRelative(FileInfo.FullName);
            }
        }

        /// <summary>
        /// -1 marks a file that is absent or gone; RegisterContentEntry stores this value in the
        /// content identifier.
        /// </summary>
        public override long OriginalContentSize {
            get {
                if ((FileInfo == null) || !FileInfo.Exists) return -1;
                return FileInfo.Length;
            }
        }
        #endregion


        public FolderBasedContentEntry(ContentEntryType type, System.IO.FileInfo file, string basePath)
        {
            Type         = type;
            FileInfo     = file;
            BasePath     = basePath;
        }
        /// <summary>
        /// FileInfo.Exists reflects the state cached when the FileInfo was created or last
        /// refreshed.
        /// </summary>
        public override System.IO.Stream OpenRead()
        {
            if ((FileInfo == null) || !FileInfo.Exists) return null;
            return FileInfo.OpenRead();
        }


        /// <summary>
        /// Assumes fullPath lies under BasePath, because only the prefix length is used. Example:
        /// BasePath C:\proj with C:\proj\documents\1.html removes 8 characters and gives
        /// documents\1.html. A trailing backslash on BasePath is counted once. A path no longer
        /// than the cut comes back whole, and a null or empty BasePath leaves paths untouched.
        /// </summary>
        private string BasePathRelative(string fullPath)
        {
            if (string.IsNullOrEmpty(fullPath) || string.IsNullOrEmpty(BasePath)) return fullPath;

            int length = BasePath.Last().Equals('\\') ? BasePath.Length : BasePath.Length + 1;

            if (length >= fullPath.Length)  return fullPath;

            return fullPath.Substring(length);
        }
    }

    /// <summary>
    /// Entry backed by a zip entry; names come from the entry, and FullFolderName splits its
    /// FullName on '/'.
    /// </summary>
    public class ZipBasedContentEntry : ContentEntry
    {
        #region Getter

        public override string Name
        {
            get
            {
                if (ZipEntry == null) return null;
                return ZipEntry.Name;
            }
        }

        public override string FullFolderName
        {
            get
            {
                if (ZipEntry == null) return null;
                // Drops empty segments and then the last segment, the file name. Example:
                // documents/1/a.png leaves documents and 1 for PathAppend to rejoin.
                string[] nameComponents = FullName.Split(['/'], StringSplitOptions.RemoveEmptyEntries).ToArray();
                return ZipBasedMobileTransferProject.PathAppend(nameComponents.Take(nameComponents.Length-1).ToArray());
            }
        }

        public override string FullName {
            get {
                if (ZipEntry == null) return null;
                return ZipEntry.FullName;
            }
        }

        /// <summary>
        /// -1 when there is no zip entry, matching the folder variant's absent-file value.
        /// </summary>
        public override long OriginalContentSize {
            get {
                if (ZipEntry == null) return -1;
                return ZipEntry.Length;
            }
        }
        #endregion


        public ZipBasedContentEntry(ContentEntryType type, SplittedZipEntry entry)
        {
            Type     = type;
            ZipEntry = entry;
        }
        /// <summary>
        /// Null without a zip entry; otherwise the opened stream, which the caller disposes, as
        /// WithContentReadStreamDo does through using.
        /// </summary>
        public override System.IO.Stream OpenRead()
        {
            if (ZipEntry == null) return null;
            return ZipEntry.Open();
        }
    }

    /// <summary>
    /// Case-insensitive prefix test for documents plus PathSeparator. With '/' as separator,
    /// Documents/1.html matches, but a bare documents or documentsX/1.html does not.
    /// </summary>
    protected bool EntryIsMainContentRelated(string entryPath)
    {
        return entryPath.StartsWith(DocumentsBaseEntryName + PathSeparator, StringComparison.OrdinalIgnoreCase);
    }

    protected bool EntryIsMainContentRelated(ZipArchiveEntry entry)
    {
        return EntryIsMainContentRelated(entry.FullName);
    }

    /// <summary>
    /// Joins the components, adding pathSeparator only where the text so far does not already end
    /// with it. With '/', both ('documents/', '1.html') and ('documents', '1.html') give
    /// documents/1.html. No components yield an empty string; with two or more, the first must be
    /// non-empty, since Last() throws on an empty string.
    /// </summary>
    protected static string PathAppend(char pathSeparator, params string[] pathComponents)
    {
        if (pathComponents.Length < 1) return string.Empty;
        string completePath = pathComponents[0];

        for (int index=1; index<pathComponents.Length; index++) {
            char lastChar = completePath.Last();

            if (!lastChar.Equals(pathSeparator)) completePath += pathSeparator;
            completePath += pathComponents[index];
        }

        return completePath;
    }

    /// <summary>
    /// Documents is the single location type this provider serves.
    /// </summary>
    private readonly RENVETIX.ElsaTia.Model.MediaModel.MediaContentLocationType[] _SupportedLocationTypes = [RENVETIX.ElsaTia.Model.MediaModel.MediaContentLocationType.Documents];

    RENVETIX.ElsaTia.Model.MediaModel.MediaContentLocationType[] IContentProviderBase.SupportedLocationTypes => _SupportedLocationTypes;
    string IContentProviderBase.ContentBaseLocation => null;

    /// <summary>
    /// Answers from the handle's location type through SupportsLocationTypeOn; it does not look the
    /// entry up in AllContentEntries.
    /// </summary>
    bool IContentProviderBase.ContentExists(MediaContentHandle mediaContentHandle)
    {
        return this.SupportsLocationTypeOn(mediaContentHandle);
    }

    public bool IsMissingContentHandle(MediaContentHandle handle)
    {
        return false;
    }

    public IContentReadAccess[] FindAllContents(ContentIdentifier contentId)
    {
        throw new NotSupportedException();
    }

    string IContentProviderBase.GetContentFilename(MediaContentHandle handle)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Null when no entry is registered under the handle's ContentLocation, otherwise the entry's
    /// Name without its folder part.
    /// </summary>
    string IContentProviderBase.GetComponentName(MediaContentHandle handle)
    {
        string componentName = null;

        this.IfLocationTypeIsSupportedDoOtherwiseRaiseException(
            handle,
            () => {
                var entry = GetContentEntry(handle);
                if (entry != null) {
                    componentName = entry.Name;
                    return;
                }
            });

        return componentName;
    }

    /// <summary>
    /// Contract.RequiresNotNull throws on a null accessor; the identifier is then set on the
    /// accessor's handle in place.
    /// </summary>
    public void SetContentIdentifier(IContentReadAccess accessor, ContentIdentifier contentIdentifier)
    {
        Contract.RequiresNotNull(accessor, nameof(accessor));

        accessor.Handle.SetContentIdentifier(contentIdentifier);
    }

    public void WithFileBasedReadStreamDo(MediaContentHandle mediaContentHandle, Action<System.IO.Stream, System.IO.FileInfo> action)
    {
        throw new NotSupportedException("File based access is currently not supported for this location".NlsNeutral());
    }

    /// <summary>
    /// Goes through the accessor's temporary file copy, because WithFileBasedReadStreamDo offers no
    /// direct file access.
    /// </summary>
    public void WithReadableFileDo(IContentReadAccess accessor, Action<System.IO.FileInfo> action)
    {
        accessor.WithTemporaryFileCopyDo(action);
    }

    public bool IsWithReadableFileBetterThanWithContentReadStreamDo(IContentReadAccess accessor)
    {
        throw new NotSupportedException();
    }

    string IContentProviderBase.GetDiagnosticString(IContentAccessorBase contentAccessor)
    {
        return "Mobile Transfer - Unsupported content location".NlsNeutral();
    }

    public IContentReadAccess GetReadContentAccess(MediaContentHandle handle)
    {
        return new ReadContentAccessor(handle, this);
    }

    /// <summary>
    /// Maps the handle to an entry through AllContentEntries and opens it. An unknown handle or a
    /// null stream ends in SignalMissingArchiveEntry, which throws, so action never receives null.
    /// The using block disposes the stream once action returns or throws.
    /// </summary>
    public void WithContentReadStreamDo(MediaContentHandle handle, Action<System.IO.Stream> action)
    {
        this.IfLocationTypeIsSupportedDoOtherwiseRaiseException(
            handle,
            () => {
                var entry = GetContentEntry(handle);
                var stream = entry?.OpenRead();
                if (stream == null) SignalMissingArchiveEntry(handle.ContentLocation);

                using (stream) action(stream);
            });
    }

    System.IO.Stream IReadContentProvider.GetContentReadStream(MediaContentHandle handle)
    {
        throw new NotSupportedException();
    }


    /// <summary>
    /// Each Signal method here always throws MobileTransferProjectException, so callers use them as
    /// guards and nothing after the call runs.
    /// </summary>
    protected void SignalFailedToOpenArchive(Exception origException)
    {
        throw new MobileTransferProjectException("failed to open transfer bundle archive file".NlsNeutral(), origException);
    }

    protected void SignalDuplicateModelEntry()
    {
        throw new MobileTransferProjectException("duplicate model entry".NlsNeutral());
    }

    protected void SignalFailedToAccessModelDescription()
    {
        throw new MobileTransferProjectException("failed to reader model description from archive".NlsNeutral());
    }

    protected void SignalUnexpectedModelFormat()
    {
        throw new MobileTransferProjectException("unexpected model description format found in archive".NlsNeutral());
    }

    protected void SignalMissingArchiveEntry(string componentName)
    {
        throw new MobileTransferProjectException(string.Format("Archive entry \"{0}\" is missing".NlsNeutral(), componentName));
    }


    /// <summary>
    /// Prefix of every main-content entry path, e.g. documents/ when PathSeparator is '/'.
    /// </summary>
    protected string DocumentPath => DocumentsBaseEntryName + PathSeparator;

    /// <summary>
    /// Drops empty segments, so documents//1.html split on '/' yields documents and 1.html.
    /// </summary>
    protected static string[] SplitEntryPath(char pathSeparator, string entryPath)
    {
        return entryPath.Split(pathSeparator, StringSplitOptions.RemoveEmptyEntries);
    }

    private string TemporaryBackupFileName { get; }

    private string TemporaryFileName { get; }

    /// <summary>
    /// Top-level folder name on which EntryIsMainContentRelated and DocumentPath build.
    /// </summary>
    protected static readonly string DocumentsBaseEntryName = "documents".NlsNeutral();
    // ReSharper disable once InconsistentNaming
    protected const string ModelFileExtension = ".hprx";

    protected MobileTransferProject() { }

    /// <summary>
    /// Returns null for a path that does not exist, a folder with zero or several .hprx files, or a
    /// non-mobile creator. A folder with one model file, or a .hprx file given directly, opens as a
    /// folder bundle; any other existing file opens as a zip. Example: a folder holding a.hprx
    /// alone gives a folder bundle on a.hprx, while bundle.zip gives a zip bundle.
    /// </summary>
    public static MobileTransferProject On(string fileOrPathName)
    {
        System.IO.FileInfo modelFileInfo = null;

        if (System.IO.Directory.Exists(fileOrPathName)) {
            var dirInfo = new System.IO.DirectoryInfo(fileOrPathName);
            var files   = dirInfo.GetFiles(string.Format("*{0}".NlsNeutral(), ModelFileExtension));
            if (files.Length != 1) return null;
            modelFileInfo = files[0];
        }
        else if (!System.IO.File.Exists(fileOrPathName)) {
            return null;
        }

        // For a folder this describes the folder itself; modelFileInfo was already set above, so
        // the extension test below cannot switch the choice back to zip.
        var fileInfo = new System.IO.FileInfo(fileOrPathName);

        if (fileInfo.Extension.Equals(ModelFileExtension, StringComparison.OrdinalIgnoreCase)) {
            modelFileInfo = fileInfo;
        }

        MobileTransferProject foundProject;

        if (modelFileInfo != null) {
            foundProject = new FolderBasedMobileTransferProject(modelFileInfo);
        }
        else {
            foundProject = new ZipBasedMobileTransferProject(fileInfo);
        }

        // ProductInfo must be set once the constructor returns, or this access throws.
        if (!foundProject.ProductInfo.IsMobile) return null;

        // Runs only for accepted mobile bundles, after the creator check.
        foundProject.PostInitialize();

        return foundProject;
    }

    /// <summary>
    /// The reader must exist before RetrieveCreatorInfo reads its root element. ModelEntry must be
    /// valid first, or GetModelStream returns null and initialization throws.
    /// </summary>
    protected virtual void Initialize()
    {
        InitializeModelXMLReader();

        RetrieveCreatorInfo();
    }

    /// <summary>
    /// Hook that On calls last; it does nothing here.
    /// </summary>
    protected virtual void PostInitialize()
    {
    }

    /// <summary>
    /// Releases without setting Disposed, so a later Dispose releases again; ReleaseModelXMLReader
    /// tolerates the repeat through its null check.
    /// </summary>
    public void Abort()
    {
        ReleaseResources();
    }

    private void InitializeModelXMLReader()
    {
        System.IO.Stream stream = GetModelStream();
        // A null model stream ends in SignalFailedToAccessModelDescription, which throws before
        // the reader is built.
        if (stream == null) SignalFailedToAccessModelDescription();

        XmlReader = new RENVETIXXmlReader(stream, false);
    }

    private void ReleaseModelXMLReader()
    {
        if (XmlReader == null) return;

        // The field is cleared before Dispose, so a repeated or nested release sees null and
        // returns early.
        var xmlReaderToBeDisposed = XmlReader;
                  XmlReader =  null;

        xmlReaderToBeDisposed.Dispose();
    }

    /// <summary>
    /// The root must be named storedHU or SignalUnexpectedModelFormat throws. The version attribute
    /// is required: new Version throws when it is absent or not in a form such as 1.0. A missing
    /// creatorVersion falls back to 0.0.
    /// </summary>
    private void RetrieveCreatorInfo()
    {
        SSDXElement storedHUInfo = XmlReader.RootElement;

        if (storedHUInfo.Name != "storedHU".NlsNeutral())  SignalUnexpectedModelFormat();

        this.Version               = new Version(
                                        storedHUInfo.GetStringAttributeNamed("version".NlsNeutral())
                                        );
        var creatorName            =        storedHUInfo.GetStringAttributeNamed("creator".NlsNeutral());
        var creatorVersion         = new Version(
                                        storedHUInfo.GetStringAttributeNamed("creatorVersion".NlsNeutral())
                                        ?? "0.0".NlsNeutral());
        // Both expectations are reset here, whatever their initial values were.
        this.ExpectsContentsTable  = false;
        this.ExpectsPasswordHash   = false;

        this.ProductInfo = new ProductInfo(creatorName, creatorVersion);
    }

    /// <summary>
    /// The base implementation frees only the XML reader; overrides can free more.
    /// </summary>
    protected virtual void ReleaseResources()
    {
        ReleaseModelXMLReader();
    }

    #region IDisposable Support

    /// <summary>
    /// Dispose(bool) does not tell disposing from finalizing, so ReleaseResources also runs from
    /// the finalizer when Dispose was never called.
    /// </summary>
    ~MobileTransferProject()
    {
        Dispose(false);
    }

    protected void Dispose(bool disposing)
    {
        if (!Disposed) {
            ReleaseResources();

            Disposed = true;
        }
    }

    /// <summary>
    /// Suppressing finalization keeps the finalizer from releasing a second time.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);

        GC.SuppressFinalize(this);
    }
    #endregion

    /// <summary>
    /// The location type is always Documents, the single supported type.
    /// </summary>
    protected Model.MediaModel.MediaContentHandle CreateDocumentsMediaContentHandle(string contentLocation)
    {
        return new Model.MediaModel.MediaContentHandle(MediaContentLocationType.Documents)
            { ContentLocation = contentLocation};
    }

    /// <summary>
    /// Every registered entry, keyed by FullName; GetContentEntry looks this up through a handle's
    /// ContentLocation.
    /// </summary>
    protected Dictionary<string, ContentEntry> AllContentEntries = [];
    /// <summary>
    /// Entries that stay main documents; ValidateChildsAndAttachments removes, by Name, the entries
    /// it moves into an attachment list.
    /// </summary>
    protected Dictionary<string, ContentEntry>  MainContentEntries = [];

    /// <summary>
    /// Returns null for an unknown location or an entry with no backing source. With a hash, the
    /// handle's identifier is replaced by one built from the entry's size and that hash. The
    /// entry's Handle must already exist, as RegisterContentEntry creates it.
    /// </summary>
    public MediaContentHandle MediaContentHandleForDataSourceLocation(string dataSourceLocation, string literalHash)
    {
        ContentEntry contentEntry;

        if (!MainContentEntries.TryGetValue(dataSourceLocation, out contentEntry)) return null;
        if (!contentEntry.IsValid) return null;

        if (literalHash != null) {
            var contentIdentifier = new ContentIdentifier(contentEntry.OriginalContentSize, literalHash);
            contentEntry.Handle.SetContentIdentifier(contentIdentifier);
        }

        return contentEntry.Handle;
    }

    /// <summary>
    /// Null when nothing is registered under handle.ContentLocation.
    /// </summary>
    protected ContentEntry GetContentEntry(MediaContentHandle handle)
    {
        AllContentEntries.TryGetValue(handle.ContentLocation, out var entry);

        return entry;
    }

    /// <summary>
    /// The handle's location is the entry's FullName, so GetContentEntry finds the entry again. The
    /// first identifier carries the size, or -1, and no hash. A later entry with the same FullName
    /// replaces this one.
    /// </summary>
    protected void RegisterContentEntry(ContentEntry newContentEntry)
    {
        newContentEntry.Handle = CreateDocumentsMediaContentHandle(newContentEntry.FullName);
        newContentEntry.Handle.SetContentIdentifier(new ContentIdentifier(newContentEntry.OriginalContentSize, (byte[])null));

        AllContentEntries[newContentEntry.FullName] = newContentEntry;
    }

    /// <summary>
    /// Groups main entries by their name without extension. A name without extension becomes the
    /// group's parent, and names with one become its attachments and leave MainContentEntries.
    /// Example: 1 and 1.html share base 1, so 1.html moves under 1; 1 (1).html alone has no parent
    /// and stays main.
    /// </summary>
    protected void ValidateChildsAndAttachments()
    {
        // Derzeitige Struktur in .hprx für attachments:
        /* Beispiel:

            <ct>
              <e id="1">1.html</e>
              <e id="2">1/lookup\aho.png</e>
              <e id="3">1/style\converted.css</e>
              <e id="4">1 (1).html</e>
              <e id="5">1 (1)/lookup\atl_video.gif</e>
              ..
            </ct>
        */

        // Verwende Rückschlüsse aus Entry-Name
        var entryStore = new Dictionary<string, KeyValuePair<ContentEntry, List<ContentEntry>>>();

        foreach (var entry in MainContentEntries.Values) {
            string baseName    = Path.GetFileNameWithoutExtension(entry.Name);
            // True for names with an extension; such entries are candidates, never parents.
            bool entryHasChild = entry.Name != baseName;

            if (!entryStore.TryGetValue(baseName, out KeyValuePair<ContentEntry, List<ContentEntry>> entryStoreInstance)) {
                entryStoreInstance = new KeyValuePair<ContentEntry, List<ContentEntry>>(null, new List<ContentEntry>());
                entryStore[baseName] = entryStoreInstance;
            }

            if (entryHasChild) {
                entryStoreInstance.Value.Add(entry);
            }
            else {
                // KeyValuePair is immutable, so the pair is rebuilt around the collected list and
                // stored back; a later extension-less entry with the same base name replaces this
                // parent.
                entryStoreInstance = new KeyValuePair<ContentEntry, List<ContentEntry>>(entry, entryStoreInstance.Value);
                entryStore[baseName] = entryStoreInstance;
            }
        }

        // Lege Child-Entries in den parentEntry.Attachments-Array (wobei MainContentEntry entsprechend aufräumt)
        foreach (var entryInstance in entryStore.Values) {
            
            var key = entryInstance.Key;
            var list = entryInstance.Value;

            // Groups lacking a parent or lacking candidates are left unchanged.
            if ((key != null) && list.Any()) {
                foreach (var childEntryCandidate in list) {
                    MainContentEntries.Remove(childEntryCandidate.Name);
                    key.Attachments.Add(childEntryCandidate);
                }
            }
        }

        // Projekt-relevante Cases abfangen, die von der o.g. Regel nicht richtig behandelt werden (siehe RefEntry.Attachments)
        foreach (var entry in MainContentEntries.Values)
        {
            // With ExpectsContentsTable every child becomes an attachment; otherwise only the
            // first child named lookup moves.
            if (ExpectsContentsTable)
                entry.AllChildsAsAttachment();
            else
            {
                var childEntry = entry.Childs.FirstOrDefault(childEntry => childEntry.Name.Equals("lookup".NlsNeutral()));
                if (childEntry != null)
                    entry.ChildAsAttachment(childEntry);
            }
        }
    }

    /// <summary>
    /// A null handle yields a medium with no children or attachments. Otherwise every child handle
    /// is added. Attachments are used only for PDF media, which need exactly one; any other count
    /// logs a warning and attaches nothing.
    /// </summary>
    public Model.MediaModel.MediaAccessor ConnectToMedium(MediaContentHandle mainHandle, MediaContentType mediaContentType)
    {
        var medium = Medium.ForPrivateUseOn(mainHandle, mediaContentType);
        if (mainHandle == null) return new Model.MediaModel.MediaAccessor(this, medium);

        foreach (var childHandle in GetChildHandles(mainHandle))
        {
            medium.Children.Add(new MediaContentChild(childHandle));
        }

        var attachmentHandles = GetAttachmentHandles(mainHandle);
        if (mediaContentType == MediaContentType.PdfDocument)
        {
            if (attachmentHandles.Count != 1)
                Log.Warn("Unexpected number of attachments for PDF medium: {0}".NlsNeutral(), mainHandle.ContentLocation);
            else
                medium.Attachments.Add(new MediaContentAttachment(RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF.PDFDocumentRule.AttachmentCategory, RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF.PDFDocumentRule.AttachmentName, attachmentHandles.First()));
        }

        return new Model.MediaModel.MediaAccessor(this, medium);
    }

    /// <summary>
    /// Empty when the handle is unknown; a child without a registered Handle contributes null.
    /// </summary>
    IReadOnlyCollection<MediaContentHandle> GetChildHandles (MediaContentHandle parentHandle)
	{
        var childHandles = new List<MediaContentHandle>();
        ContentEntry entry = GetContentEntry(parentHandle);
        if (entry != null) {
            childHandles.AddRange(entry.Childs.Select(childEntry => childEntry.Handle));
        }

        return childHandles.ToArray();
    }

    /// <summary>
    /// Same lookup as GetChildHandles, over the Attachments list.
    /// </summary>
    IReadOnlyCollection<MediaContentHandle> GetAttachmentHandles (MediaContentHandle parentHandle)
	{
        var attachmentHandles = new List<MediaContentHandle>();
        ContentEntry entry = GetContentEntry(parentHandle);
        if (entry != null) {
            attachmentHandles.AddRange(entry.Attachments.Select(subEntry => subEntry.Handle));
        }

        return attachmentHandles.ToArray();
    }


    /// <summary>
    /// Throws a plain Exception naming the attribute when it is absent.
    /// </summary>
    public static int GetIntAttributeWithExceptionIfAbsent(SSDXElement element, string attributeName)
    {
        var returnValue = element.GetIntegerAttributeNamed(attributeName, false);

        if (!returnValue.HasValue) throw new Exception(string.Format("Required attribute {0} is absent".NlsNeutral(), attributeName));
        return returnValue.Value;
    }

    public static float GetFloatAttributeWithExceptionIfAbsent(SSDXElement element, string attributeName)
    {
        var returnValue = element.GetFloatAttributeNamed(attributeName);

        if (!returnValue.HasValue) throw new Exception(string.Format("Required attribute {0} is absent".NlsNeutral(), attributeName));
        return returnValue.Value;
    }

    /// <summary>
    /// Needs an open XmlReader, i.e. after Initialize and before ReleaseResources; action must not
    /// be null.
    /// </summary>
    public void WithXmlModelRootElementDo(Action<SSDXElement> action)
    {
        Contract.RequiresNotNull(action, nameof(action));

        action(XmlReader.RootElement);
    }

    /// <summary>
    /// Null when ModelEntry is unset or has no backing source; InitializeModelXMLReader turns that
    /// null into an exception.
    /// </summary>
    public virtual System.IO.Stream GetModelStream()
    {
        if ((ModelEntry == null) || !ModelEntry.IsValid) return null;

        return ModelEntry.OpenRead();
    }

    /// <summary>
    /// Must point at the model description entry before Initialize runs.
    /// </summary>
    protected ContentEntry ModelEntry;
}
