using System;
using System.Text;
using System.Linq;
using System.IO;
using System.Xml.Linq;

using RENVETIX.ElsaTia.Model.MediaModel;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;

using RENVETIX.ElsaTia.Com.StructuredStorage;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common
{
    /// <summary>
    /// Reads a legacy project for migration. The constructor sets Filename, Compressed,
    /// CurrentEncoding, Version, PasswordHash and ProjectId. Call Dispose to close the compound
    /// file.
    /// </summary>
    public class LegacyProject :
        IReadContentProvider,
        IDisposable
    {
        // Filename: the handle the Legacy Project
        // OleFile != null: The Legacy Project is in Legacy Format, meaning either compressed or uncompressed OLE2 compound file
        // OleFile == null: The Legacy Project is file in uncompressed plain text format
        private OLECompoundFile OleFile;

        // The constructor will determine Filename, OleFile, Compressed, CurrentEncoding, Version and ProjectId
        public string Filename { get; private set; }
        public bool Compressed { get; private set; }

        private Version _Version;
        public Version Version
        {
            get { return _Version; }
            // Assigning Version recomputes every format flag, so the flags always match it. If
            // Version is never assigned, all flags keep their default false, which differs from
            // the all-true result of assigning null.
            set
            {
                _Version = value;
                InitializeVersionDependendProperties();
            }
        }

        // Version dependend Properties
        // Initialize MimeExpectedForMemo, ExpectsDataSourceTable and the other format flags based on version
        private void InitializeVersionDependendProperties()
        {
            // Each flag is true from its version onward. Components compare numerically, so 4.9
            // (minor 9) is below 4.81 (minor 81). For 4.81.2, ExpectsDataSourceTable is true and
            // MoreThanMimeExpectedForMemo is false. MayContainGuidsTwice is the only flag that
            // uses <=: it holds up to and including 7.5.15 and is false for 7.5.16 or 7.5.15.1.
            MimeExpectedForMemo = Version == null || Version.CompareTo(new Version("4.7".NlsNeutral())) >= 0;
            ExpectsDataSourceTable = Version == null || Version.CompareTo(new Version("4.81".NlsNeutral())) >= 0;

            MoreThanMimeExpectedForMemo = Version == null || Version.CompareTo(new Version("4.82".NlsNeutral())) >= 0;

            UsesChunkFormatForFragmentLocators = Version == null || Version.CompareTo(new Version("5.6".NlsNeutral())) >= 0;

            UsesCommentWithPrefixFormat = Version == null || Version.CompareTo(new Version("6.2".NlsNeutral())) >= 0;

            // The GUID may occur twice in ReportProfiles up to Version 7.5.15. Otherwise the GUID must be unique.
            MayContainGuidsTwice =
                Version == null || Version.CompareTo(new Version("7.5.15".NlsNeutral())) <= 0;
        }

        public Encoding CurrentEncoding { get; set; }

        public string PasswordHash { get; private set; }

        public Guid? ProjectId { get; private set; }

        public LegacyProject(string filename)
        {
            // Set first because the plain-text branch opens this path directly, and
            // ContentBaseLocation is derived from it.
            Filename = filename;

            // Start with determining compressed and if compound file
            // Compound file itself tell compressed, plain text files does not
            if (OLECompoundFile.IsCompoundFile(filename))
            {
                // remember the current OLE FILE, for all other operations to work properly
                OleFile = new OLECompoundFile(filename);
                if (OleFile == null)
                {
                    return;
                }

                OleFile.OpenReadOnly();

                // Compressed must be known before any default prolog read, because
                // WithPrologStreamDo passes it on.
                object propVal = OleFile.ReadCustomProperty("Compressed".NlsNeutral());
                Compressed = ValidateCompressedFlag(propVal);

                propVal = OleFile.ReadCustomProperty("CodePage".NlsNeutral());
                // A missing CodePage falls back to Encoding.Default, which is UTF-8 on .NET 8. A
                // present value must be a boxed int, or the cast throws InvalidCastException.
                CurrentEncoding = propVal == null ? Encoding.Default : Encoding.GetEncoding((int)propVal);

                propVal = OleFile.ReadProperty(OLECompoundFile.RENVETIXPrivatePropertiesFmtId, "PassWord".NlsNeutral());
                // Stored as read and not checked here. It is null when the property is absent.
                PasswordHash = propVal == null ? null : (string)propVal;

                propVal = OleFile.ReadProperty(OLECompoundFile.RENVETIXPrivatePropertiesFmtId, "GUID".NlsNeutral());
                var guid = Guid.Empty;
                // TryParse fails on null or malformed text, so a missing GUID leaves ProjectId
                // null rather than Guid.Empty.
                if (Guid.TryParse((string)propVal, out guid))
                { ProjectId = guid; }

                // Version is set only when major, minor and build all exist, e.g. 7, 5, 15 gives
                // 7.5.15. If VersionMajor exists but a later part is missing, the Creator Version
                // fallback is not tried and Version stays unset.
                propVal = OleFile.ReadCustomProperty("VersionMajor".NlsNeutral());
                if (propVal != null)
                {
                    var major = (int)propVal;
                    propVal = OleFile.ReadCustomProperty("VersionMinor".NlsNeutral());
                    if (propVal != null)
                    {
                        var minor = (int)propVal;
                        propVal = OleFile.ReadCustomProperty("Build".NlsNeutral());
                        if (propVal != null)
                        { Version = new Version(major, minor, (int)propVal); }
                    }
                }
                // older versions use a string property as their custom property. This should be kept by Legacy Importer (cp. ATLASti 6.6.15 CreatorVersion = "6.6.15" -> string)
                else
                {
                    // Only the last space-separated token is parsed, e.g. a value ending in
                    // "6.6.15" gives 6.6.15. If that token cannot be parsed, Version stays unset.
                    propVal = OleFile.ReadCustomProperty("Creator Version".NlsNeutral());
                    if (propVal != null)
                    {
                        var versionSourceString = propVal as string;
                        if (versionSourceString != null)
                        {
                            var split = versionSourceString.Split(
                                new char[] { ' ' },
                                StringSplitOptions.RemoveEmptyEntries);
                            if (split.Length >= 1)
                            {
                                Version t;
                                if (Version.TryParse(split.Last(), out t))
                                { Version = t; }
                            }
                        }
                    }
                }
            }
            else
            {
                // A plain-text file carries no properties, so compression is fixed to false and
                // the version comes from the content.
                Compressed = false;
                CurrentEncoding = Encoding.Default;
                // Must follow the encoding assignment, because GetVersionFromContent skips reading
                // when CurrentEncoding is null.
                GetVersionFromContent();
            }
        }

        private readonly MediaContentLocationType[] _SupportedLocationTypes = {
                                                                                  MediaContentLocationType.Data,
                                                                                  MediaContentLocationType.FileSystem
                                                                              };

        /// <summary>
        /// The first line is skipped and the second line is the version source. Read errors are
        /// swallowed and counted as an undetected version.
        /// </summary>
        private void GetVersionFromContent()
        {
            string versionSourceString = null;

            if (CurrentEncoding != null)
            {
                WithPrologStreamDo(delegate(Stream str)
                {
                    using (var sr = new StreamReader(str, CurrentEncoding))
                    {
                        try
                        {
                            sr.ReadLine();
                            versionSourceString = sr.ReadLine();
                            if (string.IsNullOrEmpty(versionSourceString))
                            { versionSourceString = null; }
                        }
                        catch (Exception)
                        {
                        }
                    }
                });
            }
            if (versionSourceString != null)
            {

                Version = ParseAtlasVersion(versionSourceString);
            }

            // Finally if no version can be detected
            if (Version == null)
            {
                // This is the only place Integrity is assigned. A compound file with no detectable
                // version keeps the default value.
                Integrity = ProjectIntegrity.InvalidFormat_NoVersionDetected;
            }
        }

        /// <summary>
        /// Takes the last space-separated token, e.g. "x 5.2.1" gives 5.2.1. A trailing space
        /// leaves an empty last token, so the result is null, as it is for a single component like
        /// "6". Null input throws.
        /// </summary>
        public static Version ParseAtlasVersion(string versionSourceString)
        {
            var split = versionSourceString.Split(' ');
            if (split.Length < 1) return null;

            Version t = null;
            if (!Version.TryParse(split.Last(), out t)) return null;

            return t;
        }

        /// <summary>
        /// A boolean property is returned as is. Any other value, including a missing one, is
        /// resolved by probing the prolog for the 4-byte signature. Throws InvalidDataException if
        /// no probe matches.
        /// </summary>
        private bool ValidateCompressedFlag(object propVal)
        {
            if (propVal is bool)
            { return (bool)propVal; }
            else
            // Rx version produces a string here with various codepages. No clue what this means. But if the
            // decompressed prolog starts with "HU: " it is compressed, and it is not if "HU: " can be read from the raw prolog.
            {
                bool isCompressed = false;
                Func<Stream, bool> testSignatureFunction = delegate(Stream str)
                {
                    // HU: (hex: 48 55 3A 20)
                    var tst = new byte[] { 0x48, 0x55, 0x3a, 0x20 };
                    var buffer = new byte[4];
                    var res = str.Read(buffer, 0, buffer.Length);
                    // Fewer than 4 bytes counts as no match, not an error.
                    if (res != 4)
                    { return false; }
                    return buffer.SequenceEqual(tst);
                };

                Func<bool, bool> TryIt = delegate(bool assumeCompressed)
                {
                    var detected = false;

                    WithPrologStreamDo(delegate(Stream str)
                    {
                        // Decompressing data that is not compressed may throw. That is treated as
                        // a failed probe so the raw probe can still run.
                        try
                        {
                            if (testSignatureFunction(str))
                            {
                                detected = true;
                                isCompressed = assumeCompressed;
                            }
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            str.Close();
                        }
                    },
                    assumeCompressed);
                    return detected;
                };

                // The decompressed probe runs first, and the first probe that finds the signature
                // decides the result.
                if (TryIt(true))
                {
                    return isCompressed;
                }
                if (TryIt(false))
                {
                    return isCompressed;
                }

                throw new InvalidDataException("Unable to detect compression state - seems not to be valid project file".NlsNeutral());
            }
        }


        public bool ExpectsDataSourceTable { get; private set; }

        public bool UsesChunkFormatForFragmentLocators { get; private set; }
        public bool UsesCommentWithPrefixFormat { get; private set; }

        public bool MimeExpectedForMemo { get; private set; }
        public bool MoreThanMimeExpectedForMemo { get; private set; }
        public bool MayContainGuidsTwice { get; private set; }

        // Prolog Reader Methods

        // Contains the _GZipStream opened to read from the Prolog if isCompressed,
        // or a GenericFileStream if uncompressed
        // if Both Streams are null, no prolog-reader is available, otherwise exactly one Stream is non null
        private StreamReader CurrentPrologReader;
        /// <summary>
        /// Owned by this instance. It is opened by InitializePrologStream and disposed only in
        /// ReleasePrologReader.
        /// </summary>
        private Stream CurrentPrologStream;

        public bool HasOpenPrologReader
        {
            get { return CurrentPrologReader != null; }
        }

        // if no file ist available, ignore the action - calling method checks if processing is posible
        public void WithPrologReaderDo(Action<TextReader> action, bool keepOpen = false)
        {
            // A reader left open by an earlier keepOpen call is reused, so consecutive calls
            // continue reading where the last one stopped. If nothing can be opened, the action is
            // silently skipped.
            if (CurrentPrologReader == null)
            { InitializePrologReader(); }
            if (CurrentPrologReader == null)
            { return; }
            try
            { action(CurrentPrologReader); }
            finally
            {
                // With keepOpen the reader stays open. A later call without it, or
                // ReleaseResources or Dispose, must release it.
                if (!keepOpen)
                { ReleasePrologReader(); }
            }
        }

        private void InitializePrologReader()
        {
            // Guards against replacing and leaking a reader that is still open.
            if (CurrentPrologReader != null)
            { throw new Exception("Invalid state - tried to open twice".NlsNeutral()); }

            InitializePrologStream();

            if (CurrentPrologStream == null)
            { return; }

            CurrentPrologReader = new StreamReader(CurrentPrologStream, CurrentEncoding);
        }

        private void InitializePrologStream()
        {
            if (CurrentPrologStream != null)
            { throw new Exception("Invalid state - tried to open twice".NlsNeutral()); }

            CurrentPrologStream = OpenPrologStream(Compressed);
        }

        private void ReleasePrologReader()
        {
            // Dispose Reader, dont Close!! because Streams are internally handled
            if (CurrentPrologReader != null)
            {
                CurrentPrologReader.Dispose();
                CurrentPrologReader = null;
            }
            if (CurrentPrologStream != null)
            {
                CurrentPrologStream.Dispose();
                CurrentPrologStream = null;
                // Closes the compound file together with the prolog stream. OleFile stays assigned
                // afterwards.
                if (OleFile != null && OleFile.IsReadable())
                {
                    OleFile.Close();
                }
            }
        }

        public void ReleaseResources()
        {
            ReleasePrologReader();
        }

        public void WithSynchroSequencesDo(Action<XElement> action)
        {
            // Only compound files hold synchro sequences; a plain text project (OleFile null) has
            // none. Each stream in the storage is loaded as one XML element.
            if (OleFile == null)
            {
                return;
            }
            OleFile.ChangeStorage("\\Repository\\SynchroSequences".NlsNeutral());
            // Note: opening the files decompressed, compression is done by the OleFile itself, not by the Gzipstrema level
            // and because we open the streams, the OleFiles has no chance to count before its the disposed
            foreach (var name in OleFile.StreamNames())
            {
                OleFile.WithDecompressedStreamDo(name, delegate(Stream stream)
                {
                    // Without an explicit encoding, StreamReader detects a byte order mark or uses
                    // UTF-8. CurrentEncoding is not used here.
                    var str = new StreamReader(stream);
                    action(XElement.Load(str));
                },
                false);
            }
        }

        // Acceessor Methods for Contents
        //
        // Temporary means: Open OLE File for Read ONly, Open Memmory Stream and Decompress, then close ole File again

        // Mainly used by MediaAccessor
        private void WithTemporaryOpenedDecompressedStreamDo(string location, Action<Stream> action)
        {
            // location is appended to the repository path, e.g. "a" becomes "::\Repository\a".
            OleFile.WithTemporaryOpenedDecompressedStreamDo(@"::\Repository\".NlsNeutral() + location, action);
        }

        // Acceessor Methods for Prologs
        //
        // all in addition to version 4.0 file format have their prolog in the ROOT OleStorage Level when using
        // OLE compound files (cp. ATLASTI INI - lan/projectPath )
        // So those files contain the project prolog information in "hpr"
        //
        // in uncompressed plain text files our compressed Stream Handling is not needed here anymore
        //
        // if no OleFile available it is supposed to be plain text, so open FileStream

        private void WithPrologStreamDo(Action<Stream> action)
        {
            WithPrologStreamDo(action, Compressed);
        }

        /// <summary>
        /// assumeCompressed applies only to compound files. Plain-text files are always read raw
        /// from disk.
        /// </summary>
        private void WithPrologStreamDo(Action<Stream> action, bool assumeCompressed)
        {
            if (OleFile == null)
            {
                // See GetVersionFromContent - compressed flag is not yet initialized
                // no OleFile -> no compression -> pass wrong flag, leads to exception
                using (var str = new FileStream(Filename, FileMode.Open, FileAccess.Read))
                { action(str); }
            }
            else
            {
                if (assumeCompressed)
                {
                    OleFile.WithDecompressedStreamDo("hpr".NlsNeutral(), action, false);
                }
                else
                {
                    OleFile.WithReadOnlyStreamDo("hpr".NlsNeutral(), action, false);
                }
            }
        }

        /// <summary>
        /// The caller owns the returned stream. Here it is kept in CurrentPrologStream and released
        /// by ReleasePrologReader.
        /// </summary>
        private Stream OpenPrologStream(bool assumeCompressed)
        {
            if (OleFile == null)
            {
                return new FileStream(Filename, FileMode.Open, FileAccess.Read);
            }
            else
            {
                if (assumeCompressed)
                { return OleFile.OpenStreamDecompressing("hpr".NlsNeutral()); }
                else
                { return OleFile.OpenStream("hpr".NlsNeutral()); }
            }
        }

        /// <summary>
        /// Closes the compound file if Dispose was never called.
        /// </summary>
        ~LegacyProject()
        { Dispose(false); }

        protected virtual void Dispose(bool disposing)
        {
            // The Disposed flag makes repeated Dispose calls no-ops.
            if (!Disposed)
            {
                ReleaseResources();
                if (OleFile != null)
                {
                    OleFile.Close();
                    OleFile = null;
                }
                Disposed = true;
            }
        }

        private bool Disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // IReadContentProvider
        MediaContentLocationType[] IContentProviderBase.SupportedLocationTypes
        {
            // Only Data and FileSystem locations are supported. Several other provider members
            // throw NotSupportedException.
            get { return _SupportedLocationTypes; }
        }

        bool IContentProviderBase.ContentExists(MediaContentHandle mediaContentHandle)
        {
            throw new NotSupportedException();
        }

        public bool IsMissingContentHandle(MediaContentHandle handle)
        {
            return false;
        }

        string IContentProviderBase.ContentBaseLocation
        {
            get
            {
                // it is the extracting folder set in Projectloader
                return Path.GetDirectoryName(this.Filename);
            }
        }

        string IContentProviderBase.GetContentFilename(MediaContentHandle handle)
        {
            throw new NotSupportedException();
        }

        string IContentProviderBase.GetComponentName(MediaContentHandle handle)
        {
            throw new NotSupportedException();
        }

        public void SetContentIdentifier(
            IContentReadAccess accessor,
            ContentIdentifier contentIdentifier)
        {
            // Only accessor is checked. contentIdentifier is passed on unchecked.
            Contract.RequiresNotNull(accessor, "accessor");

            accessor.Handle.SetContentIdentifier(contentIdentifier);
        }

        public void WithFileBasedReadStreamDo(MediaContentHandle mediaContentHandle, Action<Stream, FileInfo> action)
        {
            throw new NotSupportedException("File based access is currently not supported for this location".NlsNeutral());
        }

        public void WithReadableFileDo(IContentReadAccess accessor, Action<FileInfo> action)
        {
            accessor.WithTemporaryFileCopyDo(action);
        }

        public bool IsWithReadableFileBetterThanWithContentReadStreamDo(IContentReadAccess accessor)
        {
            throw new NotSupportedException();
        }

        IContentReadAccess[] IContentProviderBase.FindAllContents(ContentIdentifier contentId)
        {
            throw new NotSupportedException();
        }

        Stream IReadContentProvider.GetContentReadStream(MediaContentHandle handle)
        {
            // A Data handle without content yields an empty stream, not an exception. FileSystem
            // content is readable only through WithContentReadStreamDo.
            switch (handle.LocationType)
            {
                case MediaContentLocationType.Data:
                    {
                        if (handle.Content != null)
                        { return new MemoryStream(handle.Content.Data); }
                    }
                    break;

                case MediaContentLocationType.FileSystem:
                    throw new NotSupportedException("Location type will not support get stream".NlsNeutral());

                default:
                    throw new ArgumentException("Unsupported location type".NlsNeutral());
            }

            return new MemoryStream();
        }

        IContentReadAccess IReadContentProvider.GetReadContentAccess(MediaContentHandle handle)
        {
            return new ReadContentAccessor(handle, this);
        }

        void IReadContentProvider.WithContentReadStreamDo(MediaContentHandle handle, Action<Stream> action)
        {
            switch (handle.LocationType)
            {
                case MediaContentLocationType.Data:
                    {
                        // A Data handle without content never calls the action.
                        if (handle.Content != null)
                        {
                            var memoryStream = new MemoryStream(handle.Content.Data);
                            action(memoryStream);
                        }
                    }
                    return;

                case MediaContentLocationType.FileSystem:
                    // FileSystem content is read decompressed from the repository inside the
                    // compound file.
                    WithTemporaryOpenedDecompressedStreamDo(handle.ContentLocation, action);
                    return;

                default:
                    throw new ArgumentException("Unsupported location type".NlsNeutral());
            }
        }

        string IContentProviderBase.GetDiagnosticString(IContentAccessorBase contentAccessor)
        {
            return "Legacy Project - Unsupported content location".NlsNeutral();
        }

        // ------------------------
        public ProjectIntegrity Integrity { get; private set; }

        public bool IsValid { get { return Integrity == ProjectIntegrity.Ok; } }
    }
}
