/*
 * Opens a legacy project file, which is either an OLE compound document or a plain file, and reads
 * its header metadata in the constructor: compression, code page, password hash, project id and
 * version. Assigning the version derives a set of feature flags that tell callers which format
 * variants to expect. Prolog text comes from the "hpr" stream of a compound file or from the whole
 * plain file, either inside a scoped callback or through a reader kept open across calls.
 * Releasing that prolog stream also closes the compound file if it is still readable. Content
 * reads serve embedded bytes and decompressed repository streams, and disposal releases the reader
 * and closes the compound file once.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Com.StructuredStorage;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Legacy {
    /// <summary>
    /// OleFile is null for a plain file, and most stream access branches on that. The prolog reader
    /// and stream fields are the only state shared between calls.
    /// </summary>
    public class LegacyProject : IDisposable, IReadContentProvider {

        #region Main Properties

        public string Filename { get; private set; }
        /// <summary>
        /// For compound files this comes from the "Compressed" custom property or from probing the
        /// prolog stream; plain files are always treated as uncompressed.
        /// </summary>
        public bool Compressed { get; private set; }

        OLECompoundFile OleFile;
        // e.g. "3.6.270, 5.0.1529 [Version Size and Build no: 28.03.2016]" => 5.0.1529

        private Version _Version = null; 

        /// <summary>
        /// The setter is the only place the version-dependent flags are computed, so they stay
        /// false until Version is first assigned, even when it is assigned null.
        /// </summary>
        public Version Version {
            get { return _Version; }
            set { _Version = value; InitializeVersionDependendProperties(); }
        }

        #region Version Dependend Properties
        // set in InitializeVersionDependendProperties() when version is set (i.e. during initialization)

        void InitializeVersionDependendProperties() {
            // now not "less than", note negation
            MimeExpectedForMemo = Version == null || !(Version.CompareTo(new Version("4.7".NlsNeutral())) < 0);
            // now not "less than", note negation
            ExpectsDataSourceTable = Version == null || !(Version.CompareTo(new Version("4.81".NlsNeutral())) < 0);
            // now not "less than", note negation
            MoreThanMimeExpectedForMemo = Version == null || !(Version.CompareTo(new Version("4.82".NlsNeutral())) < 0);
            // now not "less than", note negation
            UsesChunkFormatForFragmentLocators = Version == null || !(Version.CompareTo(new Version("5.6".NlsNeutral())) < 0);
            // now not "less than", note negation
            UsesCommentWithPrefixFormat = Version == null || !(Version.CompareTo(new Version("6.2".NlsNeutral())) < 0);
            // Unlike the other flags, this one holds for versions up to and including 7.5.15:
            // 7.5.15 gives true and 7.5.16 gives false.
            MayContainGuidsTwice = Version == null || !(Version.CompareTo(new Version("7.5.15".NlsNeutral())) > 0);
        }

        #endregion

        /// <summary>
        /// Non-null only while a prolog reader is open, which lasts across WithPrologReaderDo calls
        /// made with keepOpen; ReleasePrologReader resets both to null.
        /// </summary>
        private StreamReader CurrentPrologReader = null;
        private Stream CurrentPrologStream = null;

        #region Encodings

        /// <summary>
        /// Used to decode the prolog text for version detection and for the prolog reader.
        /// </summary>
        public Encoding CurrentEncoding { get; set; }

        #endregion

        #region Password

        // NULL => no password; else password hash
        public string PasswordHash { get; private set; }

        #endregion

        // NULL => no project id available
        public Guid? ProjectId { get; private set; }

        #endregion

        readonly MediaContentLocationType[] _SupportedLocationTypes = new [] {
            MediaContentLocationType.Embedded, MediaContentLocationType.OleFile
        };

        #region Construction

        /// <summary>
        /// The compressed state and encoding are set before any prolog read, because
        /// WithPrologStreamDo and the reader depend on them.
        /// </summary>
        public LegacyProject(string filename) {
            Filename = filename;
            if (OLECompoundFile.IsCompoundFile(filename)) {
                OleFile = new OLECompoundFile(filename);
                if (OleFile == null) return;
                OleFile.OpenReadOnly();
                // A bool property is taken as is; otherwise the prolog is probed, and if no probe
                // matches an InvalidDataException escapes the constructor.
                object propVal = OleFile.ReadCustomProperty("Compressed".NlsNeutral());
                Compressed = ValidateCompressedFlag(propVal);

                propVal = OleFile.ReadCustomProperty("CodePage".NlsNeutral());
                // The property must hold an int code page, or the cast throws
                // InvalidCastException.
                CurrentEncoding = propVal == null ? Encoding.Default : Encoding.GetEncoding((int)propVal);

                propVal = OleFile.ReadProperty(OLECompoundFile.RENVETIXPrivatePropertiesFmtId, "PassWord".NlsNeutral());
                PasswordHash = propVal == null ? null : (string)propVal;

                propVal = OleFile.ReadProperty(OLECompoundFile.RENVETIXPrivatePropertiesFmtId, "GUID".NlsNeutral());
                Guid g = Guid.Empty;
                // Guid.TryParse returns false for a missing or malformed value, so ProjectId stays
                // null in those cases.
                if (Guid.TryParse((string)propVal, out g)) ProjectId = g;

                // All three of major, minor and build must be present. If any is missing, the
                // setter never runs and the flags keep their default false.
                propVal = OleFile.ReadCustomProperty("VersionMajor".NlsNeutral());
                if (propVal != null) {
                    int major = (int)propVal;
                    propVal = OleFile.ReadCustomProperty("VersionMinor".NlsNeutral());
                    if (propVal != null) {
                        int minor = (int)propVal;
                        propVal = OleFile.ReadCustomProperty("Build".NlsNeutral());
                        if (propVal != null) {
                            Version = new Version(major, minor, (int)propVal);
                        }
                    }
                } else {
                    // Without the numeric properties, the last space-separated token of the
                    // creator string is tried; for example "3.6.270, 5.0.1529" yields 5.0.1529.
                    propVal = OleFile.ReadCustomProperty("Creator Version".NlsNeutral());
                    if (propVal != null) { // e.g. "3.6.270, 5.0.1529 [Version Size and Build no: 28.03.2016]"
                        string val = propVal as string;
                        if (val != null) {
                            string[] parts = val.Split(new [] {' '} , StringSplitOptions.RemoveEmptyEntries);
                            if (parts.Length >= 1) {
                                Version ver;
                                if (Version.TryParse(parts.Last(), out ver)) Version = ver;
                            }
                        }
                    }
                }
            } else {
                // A plain file has no properties, so the version is read from the file's own text.
                Compressed = false;
                CurrentEncoding = System.Text.Encoding.Default;
                GetVersionFromContent();
                //initialization is done in Version.set
            }
        }

        /// <summary>
        /// The second prolog line carries the version. Read errors are swallowed and leave the
        /// string null, and a missing version marks the project as invalid through Integrity.
        /// </summary>
        private void GetVersionFromContent() {
            string versionSourceString = null;
            if (CurrentEncoding != null) {
                WithPrologStreamDo(str => {
                    var reader = new StreamReader(str, CurrentEncoding);
                    try {
                        reader.ReadLine(); // first line contains "Legacy Project File", cf. LegacyProject.CreateProjectHeader
                        versionSourceString = reader.ReadLine(); // second line contains "[program version] [project version]"
                        if (string.IsNullOrEmpty(versionSourceString)) versionSourceString = null;
                    } catch (Exception) {
                        // ignored
                    } finally {
                        str.Close();
                    }
                });
            }
            // ParseAtlasVersion can return null, and assigning null still runs the setter, which
            // sets every flag to true.
            if (versionSourceString != null) Version = ParseAtlasVersion(versionSourceString);
            if (Version == null) Integrity = ProjectIntegrity.InvalidFormat_NoVersionDetected;
            //initialization is done in Version.set
        }

        /// <summary>
        /// Takes the last space-separated token, so "Project 5.0.1529" gives 5.0.1529. With a
        /// trailing space the last token is empty, because empty entries are kept, and the result
        /// is null.
        /// </summary>
        public static Version ParseAtlasVersion(string versionSourceString) {
            string[] parts = versionSourceString.Split(new[] { ' ' });
            if (parts.Length < 1) return null;
            Version version = null;
            if (!Version.TryParse(parts.Last(), out version)) return null;
            return version;
        }

        /// <summary>
        /// Probes the prolog stream twice, first decompressing and then raw, and the first read
        /// whose first four bytes equal the fixed signature decides the result.
        /// </summary>
        private bool ValidateCompressedFlag(object propVal) {
            if (propVal is bool) return (bool)propVal;
            bool isCompressed = false;
            Func<Stream, bool> testSignatureFunction = (Stream str) => { // expects an open stream with no limitations
                byte[] signature = new byte[] { 0x48, 0x55, 0x3A, 0x20 };
                byte[] actual = new byte[4];
                // A read that returns fewer than four bytes counts as no match.
                int bytesRead = str.Read(actual, 0, actual.Length);
                return bytesRead == 4 && actual.SequenceEqual(signature);
            };
            Func<bool, bool> detectFunction = (assumeCompressed) => {
                bool detected = false;
                WithPrologStreamDo(str => {
                    // Any exception during a probe, for example from decompressing data that is
                    // not compressed, is swallowed and treated as no match.
                    try {
                        if (testSignatureFunction(str)) {
                            detected = true;
                            isCompressed = assumeCompressed;
                        }
                    } catch (Exception) {
                        // ignored
                    }
                    finally {
                        str.Close();
                    }
                }, assumeCompressed);
                return detected;
            };
            // Order matters: if the decompressed probe succeeds the result is true; only then is
            // the raw probe tried, which yields false.
            if (detectFunction(true)) return isCompressed;
            if (detectFunction(false)) return isCompressed;
            throw new InvalidDataException("Unable to detect compression state - seems not to be valid project file".NlsNeutral());
        }

        #endregion

        #region Version dependend Properties

        /// <summary>
        /// All six flags are computed together in InitializeVersionDependendProperties.
        /// </summary>
        public bool ExpectsDataSourceTable { get; private set; }
        public bool UsesChunkFormatForFragmentLocators { get; private set; }
        public bool UsesCommentWithPrefixFormat { get; private set; }
        public bool MimeExpectedForMemo { get; private set; }
        public bool MoreThanMimeExpectedForMemo { get; private set; }
        public bool MayContainGuidsTwice { get; private set; }

        #endregion

        #region Using Prolog Stream/Reader

        // this little feature allows protecting the stream from being ``moved'' (mere reading)
        public bool HasOpenPrologReader {
            get { return CurrentPrologReader != null; }
        }
        /// <summary>
        /// Opens the reader lazily. With keepOpen the reader stays positioned, so the next call
        /// continues where the previous one stopped; otherwise it is released even when the action
        /// throws. If no stream can be opened, the action is silently skipped.
        /// </summary>
        public void WithPrologReaderDo(Action<TextReader> action, bool keepOpen = false) {
            if (CurrentPrologReader == null) InitializePrologReader();
            if (CurrentPrologReader == null) return;
            try {
                action(CurrentPrologReader);
            } finally {
                if (!keepOpen) ReleasePrologReader();
            }
        }

        void InitializePrologReader() {
            // WithPrologReaderDo only initializes when the reader is null, so reaching this throw
            // means the reader and stream fields have become inconsistent.
            if (CurrentPrologReader != null) throw new Exception("Invalid state - tried to open twice".NlsNeutral());
            InitializePrologStream();
            if (CurrentPrologStream == null) return;
            // Wraps the stream using the encoding read from the code page, or the default
            // encoding.
            CurrentPrologReader = new StreamReader(CurrentPrologStream, CurrentEncoding);
        }
        void InitializePrologStream() {
            if (CurrentPrologStream != null) throw new Exception("Invalid state - tried to open twice".NlsNeutral());
            CurrentPrologStream = OpenPrologStream(Compressed);
        }
        /// <summary>
        /// The reader is disposed before its underlying stream; each field is nulled so that a
        /// later call opens fresh ones.
        /// </summary>
        void ReleasePrologReader() {
            if (CurrentPrologReader != null) {
                CurrentPrologReader.Dispose();
                CurrentPrologReader = null;
            }
            if (CurrentPrologStream != null) {
                CurrentPrologStream.Dispose();
                CurrentPrologStream = null;
                // Closing the prolog stream also closes the compound file when it is still
                // readable, while OleFile itself stays assigned.
                if (OleFile != null && OleFile.IsReadable()) OleFile.Close();
            }
        }

        #endregion

        /// <summary>
        /// Frees only the prolog reader and stream; Dispose calls this before closing the compound
        /// file.
        /// </summary>
        public void ReleaseResources() {
            ReleasePrologReader();
        }

        #region SynchroSequences

        /// <summary>
        /// Switches the compound file's current storage to the synchro sequences, then decompresses
        /// each stream in turn, parses it as XML and passes the root element to the action. This
        /// needs a compound file, since OleFile is dereferenced directly.
        /// </summary>
        public void WithSynchroSequencesDo(Action<XElement> action) {
            OleFile.ChangeStorage("\\Repository\\SynchroSequences".NlsNeutral());
            foreach (var streamName in OleFile.StreamNames()) {
                OleFile.WithDecompressedStreamDo(streamName, stream => {
                    // No encoding is given, so StreamReader uses UTF-8 and honours a byte order
                    // mark if present.
                    var reader = new StreamReader(stream);
                    action(XElement.Load(reader));
                }, false);
            }
        }

        #endregion

        #region Content Stream Accessor

        void WithTemporaryOpenedDecompressedStreamDo(string location, Action<Stream> action) {
            // Resolves a location relative to the repository storage, so "Media\a" becomes
            // "::\Repository\Media\a".
            OleFile.WithTemporaryOpenedDecompressedStreamDo("::\\Repository\\".NlsNeutral() + location, action);
        }

        #endregion

        #region Prolog Stream Access Utilities

        void WithPrologStreamDo(Action<Stream> action) {
            WithPrologStreamDo(action, Compressed);
        }
        /// <summary>
        /// For a plain file, the whole file is opened read-only with read sharing and disposed
        /// after the action. For a compound file, the "hpr" stream is used, decompressed or raw as
        /// requested.
        /// </summary>
        void WithPrologStreamDo(Action<Stream> action, bool assumeCompressed) {
            if (OleFile == null) {
                using (var hfs = new System.IO.FileStream(Filename, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                    action(hfs);
            } else {
                if (assumeCompressed)
                    OleFile.WithDecompressedStreamDo("hpr".NlsNeutral(), action, false);
                else
                    OleFile.WithReadOnlyStreamDo("hpr".NlsNeutral(), action, false);
            }
        }
        /// <summary>
        /// Returns an open stream that the caller owns; InitializePrologStream stores it and
        /// ReleasePrologReader disposes it.
        /// </summary>
        Stream OpenPrologStream(bool assumeCompressed) {
            if (OleFile == null) {
                return new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            } else {
                return assumeCompressed ? OleFile.OpenStreamDecompressing("hpr".NlsNeutral()) : OleFile.OpenStream("hpr".NlsNeutral());
            }
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Runs only when Dispose was not called, and still releases the prolog stream and closes
        /// the compound file.
        /// </summary>
        ~LegacyProject() {
            Dispose(false);
        }
        /// <summary>
        /// The Disposed flag makes repeated calls no-ops, so Dispose and the finalizer never close
        /// the compound file twice.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (!Disposed) {
                if (disposing) { }
                ReleaseResources();
                if (OleFile != null) {
                    OleFile.Close();
                    OleFile = null;
                }
                Disposed = true;
            }
        }

        bool Disposed;

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region IContentProviderBase Members

        MediaContentLocationType[] IContentProviderBase.SupportedLocationTypes {
            get { return _SupportedLocationTypes; }
        }

        bool IContentProviderBase.ContentExists(MediaContentHandle mediaContentHandle) {
            throw new NotImplementedException();
        }

        string IContentProviderBase.ContentBaseLocation {
            get {
                // The directory of the project file, for example "C:\p\a.prj" gives "C:\p".
                return Path.GetDirectoryName(Filename);
            }
        }

        string IContentProviderBase.GetContentFilename(MediaContentHandle handle) {
            throw new NotImplementedException();
        }

        string IContentProviderBase.GetComponentName(MediaContentHandle handle) {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Rejects a null accessor, then stores the identifier on the accessor's handle.
        /// </summary>
        public void SetContentIdentifier(IContentReadAccess accessor, ContentIdentifier contentIdentifier) {
            Contract.RequiresNotNull(accessor, "accessor");

            accessor.Handle.SetContentIdentifier(contentIdentifier);
        }

        public void WithFileBasedReadStreamDo(MediaContentHandle mediaContentHandle, Action<Stream, FileInfo> action) {
            throw new NotSupportedException("File based access is currently not supported for this location".NlsNeutral());
        }

        /// <summary>
        /// Delegates to the accessor, which supplies a temporary file copy of the content.
        /// </summary>
        public void WithReadableFileDo(IContentReadAccess accessor, Action<FileInfo> action) {
            accessor.WithTemporaryFileCopyDo(action);
        }

        public bool IsWithReadableFileBetterThanWithContentReadStreamDo(IContentReadAccess accessor) {
            throw new NotImplementedException();
        }

        IContentReadAccess[] IContentProviderBase.FindAllContents(ContentIdentifier contentId) {
            throw new NotImplementedException();
        }

        #endregion

        #region IReadContentProvider Members

        /// <summary>
        /// Embedded content is wrapped in a MemoryStream over its data. Embedded handles without
        /// content fall through to an empty MemoryStream. Compound-file content cannot be returned
        /// as a stream here, and other location types are rejected.
        /// </summary>
        Stream IReadContentProvider.GetContentReadStream(MediaContentHandle handle) {
            switch(handle.LocationType) {
                case MediaContentLocationType.Embedded:
                    if(handle.Content != null) return new MemoryStream(handle.Content.Data);
                    break;
                case MediaContentLocationType.OleFile:
                    throw new NotSupportedException("Location type will not support get stream".NlsNeutral());
                default:
                    throw new ArgumentException("Unsupported location type".NlsNeutral());
            }
            return new MemoryStream();
        }

        IContentReadAccess IReadContentProvider.GetReadContentAccess(MediaContentHandle handle) {
            // The accessor refers back to this provider, so its reads route through the members
            // above.
            return new ReadContentAccessor(handle, this);
        }

        /// <summary>
        /// Embedded handles without content leave the action uncalled. Compound-file content is
        /// read from the decompressed repository stream named by the handle's location.
        /// </summary>
        void IReadContentProvider.WithContentReadStreamDo(MediaContentHandle handle, Action<Stream> action) {
            switch (handle.LocationType) {
                case MediaContentLocationType.Embedded:
                    if (handle.Content != null)
                    {
                        var ms = new MemoryStream(handle.Content.Data);
                        action(ms);
                    }
                    break;
                case MediaContentLocationType.OleFile:
                    WithTemporaryOpenedDecompressedStreamDo(handle.ContentLocation, action);
                    break;
                default:
                    throw new ArgumentException("Unsupported location type".NlsNeutral());
            }
        }

        /// <summary>
        /// Returns the same fixed text whatever the accessor.
        /// </summary>
        string IContentProviderBase.GetDiagnosticString(IContentAccessorBase contentAccessor) {
            return "Legacy Project - Unsupported content location".NlsNeutral();
        }

        #endregion

        #region Errors

        /// <summary>
        /// Starts as Ok; GetVersionFromContent changes it when no version can be found, and IsValid
        /// is true only while it remains Ok.
        /// </summary>
        ProjectIntegrity _Integrity = ProjectIntegrity.Ok;
        public ProjectIntegrity Integrity {
            get { return _Integrity; }
            private set { _Integrity = value; }
        }
        public bool IsValid {
            get { return _Integrity == ProjectIntegrity.Ok; }
        }

        #endregion

    }

}
