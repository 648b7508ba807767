/*
 * Reads a zipped project bundle. The constructor parses the "InfoHeader" text entry into an
 * InfoHeader holding one DocumentEntry per "D_" key. Getting the header encoding goes through
 * LegacyProject, which extracts "HU/CONT" to a temporary file and as a side effect opens the
 * archive that header parsing then reads. Callers locate an embedded document by original path, by
 * managed locator (size plus MD5) or by revision. The With… methods then fill import properties
 * from the entry's revision data, falling back to header values. They extract the content to a
 * temporary file or folder, run a callback on it and delete it afterwards. The archive and
 * extracted project file stay open until Dispose releases the project, the temporary file and then
 * the archive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.IO.Compression;
using System.Diagnostics;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.ProjectImport;
using RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common;
using static RENVETIX.ElsaTia.Common.StringExtensions;


namespace RENVETIX.ElsaTia.ProjectTransfer.CopyBundleArchive
{
    /// <summary>
    /// Must be disposed to close the archive and delete the extracted project file. The finalizer
    /// does the same work if Dispose is never called.
    /// </summary>
    public class CopyBundleProject : IDisposable
    {
        #region Fields

        private LegacyProject _LegacyProject;
        /// <summary>
        /// Path given to the constructor and opened read-only by OpenZipArchive.
        /// </summary>
        private readonly string ArchivePathName;
        /// <summary>
        /// Extracted copy of the "HU/CONT" entry, created on first access and deleted by
        /// ReleaseTemporaryProjectFile.
        /// </summary>
        private FileInfo _TemporaryProjectFile;
        /// <summary>
        /// Stays null until OpenZipArchive succeeds and is kept open until ReleaseZipArchive.
        /// </summary>
        private ZipArchive ZipArchive;
        /// <summary>
        /// Set once by the constructor and read by UpdateMediumProperties and the
        /// GetDocumentEntryFor lookups.
        /// </summary>
        internal InfoHeader Header;

        #endregion

        #region Properties

        #region Pure underlying project objects

        /// <summary>
        /// Hidden from debugger variable views, because evaluating the getter there could open the
        /// archive and extract a file.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public LegacyProject LegacyProject
        {
            get
            {
                if(_LegacyProject == null)
                {
                    // A null field also re-runs initialization, so an invalid project is rebuilt
                    // from the same temporary file on each access.
                    InitializeLegacyProject();
                }
                return _LegacyProject;
            }

            private set => _LegacyProject = value;
        }

        void InitializeLegacyProject()
        {
            // The temporary file is extracted on first use. A missing "HU/CONT" entry throws a
            // CopyBundleProjectException here, which during construction aborts the constructor.
            LegacyProject = TemporaryProjectFile == null ? null : new LegacyProject(TemporaryProjectFile.FullName);
            // not considered a legacy project if invalid
            if (_LegacyProject != null && !_LegacyProject.IsValid ) LegacyProject = null;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public System.Text.Encoding ProjectEncoding
        {
            get
            {
                if(LegacyProject != null)
                {
                    return LegacyProject.CurrentEncoding;
                }
                else
                {
                    // Used when the bundle has no valid legacy project, so the header is still
                    // readable with the platform default encoding.
                    return System.Text.Encoding.Default;
                }
            }
        }

        #endregion

        #region Constructor

        public CopyBundleProject(string archivePathName)
        {
            ArchivePathName = archivePathName;
            // Order matters: ReadHeader looks up ProjectEncoding first, and that lookup is what
            // opens ZipArchive before the header entry is read.
            ReadHeader();
        }

        #endregion

        #region IDisposable Implementation

        private void ReadHeader()
        {
            ReadHeader(ProjectEncoding);
        }

        #region IDisposable Support


        private bool DisposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            if (!DisposedValue)
            {
                // The legacy project, which was built on the temporary file, is released before
                // that file is deleted, and only then is the archive closed.
                ReleaseLegacyProject();
                ReleaseZipArchive();
                DisposedValue = true;
            }
        }
 
        private void ReleaseLegacyProject()
        {
            if (_LegacyProject != null)
            {
                try
                {
                    _LegacyProject.Dispose();
                }
                finally
                {
                    // Cleared in finally so a throwing Dispose is not retried on the same
                    // instance.
                    _LegacyProject = null;
                }
            }
            ReleaseTemporaryProjectFile();
        }

        ~CopyBundleProject()
        {
            // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
            Dispose(false);
        }

        /// <summary>
        /// Allows a <see cref="CopyBundleProject"/> to attempt to free resources and 
        /// perform other cleanup operations before it is reclaimed by garbage collection.
        /// </summary>
        public void Dispose()
        {
            // Dispose of unmanaged resources and cause the Dispose(bool) method
            // to be called with true.
            Dispose(true);

            // Prevent finalizer execution.
            GC.SuppressFinalize(this);
        }

        #endregion

        #endregion

        #region Temporary Project

        #region Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private FileInfo TemporaryProjectFile
        {
            get
            {
                // Lazy, so the project entry is extracted only once per instance, until
                // ReleaseTemporaryProjectFile clears it.
                if (_TemporaryProjectFile == null)
                {
                    InitializeTemporaryProjectFile();
                }
                return _TemporaryProjectFile;
            }
        }

        private void InitializeTemporaryProjectFile()
        {
            _TemporaryProjectFile = null;

            // Opening here is what makes ZipArchive available to the rest of the class on first
            // use.
            OpenZipArchive();
            if (ZipArchive == null) return;
            var projectEntry = ZipArchive.GetEntry("HU/CONT".NlsNeutral());
            if (projectEntry == null)
            {
                throw new CopyBundleProjectException("Failed to open project entry".NlsNeutral());
            }
            var tmpFileName = FolderManager.Current.GetTempFileName(".tmp");
            try
            {
                // Overwrite is true so an existing file at the generated name is replaced instead
                // of raising an IOException.
                projectEntry.ExtractToFile(tmpFileName, true);
            }
            catch (Exception ex)
            {
                throw new CopyBundleProjectException("Failed to create temporary project entry".NlsNeutral(), ex);
            }
            FileInfo fileInfo = new FileInfo(tmpFileName);
            // If the file is missing after extraction, the field stays null and LegacyProject
            // becomes null.
            if (!fileInfo.Exists) return;

            _TemporaryProjectFile = fileInfo;
        }

        #endregion

        private void ReleaseTemporaryProjectFile()
        {
            if (_TemporaryProjectFile == null) return;
            try
            {
                // FileInfo caches Exists, so Refresh is needed to see the file's current state
                // before deleting.
                _TemporaryProjectFile.Refresh();
                if (_TemporaryProjectFile.Exists) _TemporaryProjectFile.Delete();
            }
            finally
            {
                _TemporaryProjectFile = null;
            }
        }
        #endregion

        #region Compressed Project

        /// <summary>
        /// Opens the <see cref="System.IO.Compression.ZipArchive"/> with <see cref="ArchivePathName"/>.
        /// Safe to call multiple times. If not closed it will be closed at release time of this object.
        /// </summary>
        public void OpenZipArchive()
        {
            // A repeated call keeps the already open archive rather than opening a second one.
            if(ZipArchive != null) return;
            try
            {
                ZipArchive = System.IO.Compression.ZipFile.Open(ArchivePathName, ZipArchiveMode.Read);
            }
            catch (Exception ex)
            {
                throw new CopyBundleProjectException("Failed to open archive file".NlsNeutral(), ex);
            }
        }

        private void ReleaseZipArchive()
        {
            if(ZipArchive == null) return;
            try
            {
                ZipArchive.Dispose();
            }
            finally
            {
                // Set to null even if Dispose throws, so OpenZipArchive could open the archive
                // again afterwards.
                ZipArchive = null;
            }
        }

        #endregion

        #region Document Files and Contents

        /// <summary>
        /// Provides - if embedded - access to the content of the document pointed to 
        /// by the managed locator. The performed file action is required to copy the 
        /// content of the provided file to any required location as the file will be
        /// deleted after performed the action
        /// </summary>
        /// <param name="managedLocator"></param>
        /// <param name="mediumProperties"></param>
        /// <param name="fileAction"></param>
        /// <returns></returns>
        public bool WithTemporaryDocumentContentFileForManagedLocationDo(ManagedLocator managedLocator, ProjectImportEntityProperties mediumProperties, Action<FileInfo> fileAction)
        {
            // Matches by file size and MD5 of the locator rather than by path. No match returns
            // false without extracting anything.
            var docEntry = GetDocumentEntryFor(managedLocator);
            if (docEntry == null) return false;
            // The locator's OriginalPath is passed along as a fallback data source location for
            // TextualId.
            UpdateMediumProperties(mediumProperties, docEntry, managedLocator);

            return WithTemporaryDocumentContentFileForEntryDo(docEntry, fileAction);
        }

        public bool HasDocumentContentForOriginalLocation(string originalLocation)
        {
            // Matches case-insensitively against the entry's OriginalPath, or its UsedPath when
            // OriginalPath is null.
            var result = GetDocumentEntryFor(originalLocation) != null;
            return result;
        }
        public bool HasDocumentContentFor(ManagedLocator locator)
        {
            return GetDocumentEntryFor(locator) != null;
        }
        /// <summary>
        /// Provides - if embedded - access to the content of the document pointed to 
        /// by the original location. The performed file action is required to copy the 
        /// content of the provided file to any required location as the file will be
        /// deleted after performed the action
        /// </summary>
        /// <param name="originalLocation"></param>
        /// <param name="mediumProperties"></param>
        /// <param name="fileAction"></param>
        /// <returns></returns>
        public bool WithTemporaryDocumentContentFileForOriginalLocationDo(string originalLocation, ProjectImportEntityProperties mediumProperties, Action<FileInfo> fileAction)
        {
            var docEntry = GetDocumentEntryFor(originalLocation);
            if (docEntry == null) return false;
            // Must run before extraction, because the file-structure variant names the extracted
            // file after the TextualId set here.
            UpdateMediumProperties(mediumProperties, docEntry);

            return WithTemporaryDocumentFileStructureForEntryDo(docEntry, mediumProperties, fileAction);
        }

        /// <summary>
        /// Each value falls back step by step. The data source location comes from the revision's
        /// data source, then the managed locator, then the entry's OriginalPath. The creation time
        /// comes from the revision, then the header timestamp; the modification time defaults to
        /// the creation time; the author comes from the revision, then the header user. With no
        /// revision item, for example, both times equal the header timestamp and only SetCreated is
        /// called.
        /// </summary>
        private void UpdateMediumProperties(ProjectImportEntityProperties mediumProperties, DocumentEntry docEntry, ManagedLocator managedLocator = null)
            {
                DateTime creationTime = default;
                DateTime modificationTime = default;
                string author = null;
                string dataSourceLocation = null;

                DataSourceRevisionItem revissionItem = docEntry.RevisionItem;
                if (revissionItem != null)
                {
                    creationTime = revissionItem.CreationTime;
                    modificationTime = revissionItem.LastModificationTime;
                    author = revissionItem.Creator;
                    if (revissionItem.DataSource != null)
                    {
                        dataSourceLocation = revissionItem.DataSource.OriginalPath;
                    }
                }
                if (managedLocator != null && string.IsNullOrEmpty(dataSourceLocation))
                {
                    dataSourceLocation = managedLocator.OriginalPath;
                }
                if (string.IsNullOrEmpty(dataSourceLocation))
                {
                    dataSourceLocation = docEntry.OriginalPath;
                }
                // default(DateTime) equals DateTime.MinValue, which is also the header's TimeStamp
                // when its date was missing or failed to parse.
                if (creationTime == default) creationTime = Header.TimeStamp;
                if (modificationTime == default) modificationTime = creationTime;
                if (string.IsNullOrEmpty(author)) author = Header.AtlasUserName;
            mediumProperties.SetCreated(creationTime);
            // Only a modification time that differs from the creation time is recorded.
            if (modificationTime != creationTime) mediumProperties.SetModified(modificationTime);
            if (!string.IsNullOrEmpty(author)) mediumProperties.AuthorKey = author;
            if (!string.IsNullOrEmpty(dataSourceLocation)) mediumProperties.TextualId = ProjectImportHelper.GetFileName(dataSourceLocation);
        }

        private bool WithTemporaryDocumentContentFileForEntryDo(DocumentEntry docEntry, Action<FileInfo> fileAction)
        {
            Contract.RequiresNotNull(docEntry, nameof(docEntry));

            // The Id is the "D_" key from the header, so the content lives under
            // "DOCS/<key>/CONT".
            var contEntry = ZipArchive.GetEntry(string.Format("DOCS/{0}/CONT".NlsNeutral(), docEntry.Id));
            if (contEntry == null)
            {
                throw new CopyBundleProjectException(string.Format("Failed to open document entry: {0}".NlsNeutral(), docEntry.Id));
            }
            var tmpFileName = FolderManager.Current.GetTempFileName(".tmp");
            try
            {
                contEntry.ExtractToFile(tmpFileName, true);
            }
            catch (Exception ex)
            {
                throw new CopyBundleProjectException("Failed to create temporary document entry".NlsNeutral(), ex);
            }
            FileInfo fileInfo = new FileInfo(tmpFileName);
            if (!fileInfo.Exists) return false;

            try
            {
                // The file is deleted in finally even if the callback throws, so the callback must
                // copy anything it needs to keep.
                fileAction.Invoke(fileInfo);
            }
            finally
            {
                fileInfo.Refresh();
                if(fileInfo.Exists) fileInfo.Delete();
            }
            // True means the content existed and the callback was invoked. Extraction failures
            // throw instead of returning false.
            return true;
        }

        private bool WithTemporaryDocumentFileStructureForEntryDo(DocumentEntry docEntry, ProjectImportEntityProperties mediumProperties, Action<FileInfo> fileAction)
        {
            Contract.RequiresNotNull(docEntry, nameof(docEntry));

            var documentPath = string.Format("DOCS/{0}/".NlsNeutral(), docEntry.Id);
            // The trailing slash keeps "DOCS/5/" from matching entries of "DOCS/50/". Comparison
            // ignores case.
            var entries = ZipArchive.Entries.Where(e => { return e.FullName.StartsWith(documentPath, StringComparison.OrdinalIgnoreCase); }).ToArray();
            // Matched by the last path segment, so the first "CONT" found anywhere under the
            // document folder is used.
            var contEntry = entries.FirstOrDefault(e => e.Name.Equals("CONT".NlsNeutral(), StringComparison.OrdinalIgnoreCase));
            if (contEntry == null)
            {
                throw new CopyBundleProjectException(string.Format("Failed to open document entry: {0}".NlsNeutral(), docEntry.Id));
            }
            // Optional. When present it is extracted beside the content as "<name>.log".
            var logZipEntry = entries.FirstOrDefault(e => e.Name.Equals("log".NlsNeutral(), StringComparison.OrdinalIgnoreCase));

            // A fresh GUID-named folder ("N" format, 32 hex digits) under the user temp folder
            // keeps the extracted name free of collisions. That is why ExtractToFile is called
            // without overwrite.
            DirectoryInfo tmpDirInfo = new DirectoryInfo(
                Path.Combine( 
                    FolderManager.Current.SpecialFolderUserTemp(false), Guid.NewGuid().ToString("N".NlsNeutral())
                )
           );
            tmpDirInfo.Create();

            string textualId = mediumProperties.TextualId;
            if(string.IsNullOrEmpty(textualId))
            {
                // Without a TextualId the file is named "CONT", the entry's own name.
                textualId = contEntry.Name;
            }
            var tmpFileInfo = new FileInfo(Path.Combine(tmpDirInfo.FullName, textualId));
            try
            {
                contEntry.ExtractToFile(tmpFileInfo.FullName);
                if(logZipEntry != null)
                {
                    logZipEntry.ExtractToFile(tmpFileInfo.FullName + ".log".NlsNeutral());
                }
            }
            catch (Exception ex)
            {
                throw new CopyBundleProjectException("Failed to create temporary document entry".NlsNeutral(), ex);
            }
            tmpFileInfo.Refresh();
            if (!tmpFileInfo.Exists) return false;

            try
            {
                fileAction.Invoke(tmpFileInfo);
            }
            finally
            {
                tmpDirInfo.Refresh();
                // The whole folder, including any log file, is removed recursively after the
                // callback, even when it throws.
                if (tmpDirInfo.Exists) tmpDirInfo.Delete(true);
            }
            return true;
        }

        #endregion

        #region Header

        private void ReadHeader(Encoding desiredEncoding)
        {
            // ZipArchive is already open here through the ProjectEncoding lookup done by
            // ReadHeader().
            var infoEntry = ZipArchive.GetEntry("InfoHeader".NlsNeutral());
            if (infoEntry == null)
            {
                throw new CopyBundleProjectException("Unable to open info header".NlsNeutral());
            }
            InfoHeader infoHeader = null;
            // The entry stream is disposed when reading ends, so the whole header must be parsed
            // inside this block.
            using (var stream = infoEntry.Open())
            {
                infoHeader = new InfoHeaderReader(new StreamReader(stream, desiredEncoding)).Read();
            }
            Header = infoHeader;
        }

        internal DocumentEntry GetDocumentEntryFor(string originalLocation)
        {
            // Returns the first match in dictionary enumeration order, or null when no entry
            // refers to the location.
            return Header.DocumentEntries.Values.FirstOrDefault(de => de.RefersOriginalLocation(originalLocation));
        }

        internal DocumentEntry GetDocumentEntryFor(DataSourceRevisionItem revisionItem)
        {
            return Header.DocumentEntries.Values.FirstOrDefault(de => de.RefersRevision(revisionItem));
        }

        internal DocumentEntry GetDocumentEntryFor(ManagedLocator managedLocator)
        {
            return Header.DocumentEntries.Values.FirstOrDefault(de => de.RefersManagedLocator(managedLocator));
        }

        /// <summary>
        /// Parses an INI-like text of "[section]" lines followed by "key = value" lines.
        /// CurrentLine is shared state: each handler leaves it on the line that ended its section,
        /// and ProcessNextSection continues from there.
        /// </summary>
        internal class InfoHeaderReader
        {
            private readonly StreamReader Reader;
            private string CurrentLine;
            private InfoHeader Header;

            internal InfoHeaderReader(StreamReader reader)
            {
                Contract.RequiresNotNull(reader, nameof(reader));
                Reader = reader;
                // Primes CurrentLine with the first line so Read starts at the top of the text.
                ReadNextLine();
            }

            internal InfoHeader Read()
            {
                Header = new InfoHeader();
                while (ProcessNextSection()) ;
                return Header;
            }

            private void ReadNextLine()
            {
                CurrentLine = Reader.ReadLine();
            }

            private bool ProcessNextSection()
            {
                while (CurrentLine != null && !CurrentLine.StartsWith("[".NlsNeutral())) ReadNextLine();
                if (CurrentLine == null) return false;
                if (CurrentLine.StartsWith("[general]".NlsNeutral(), StringComparison.OrdinalIgnoreCase)) ProcessGeneralSection();
                else if (CurrentLine.StartsWith("[specialPaths]".NlsNeutral(), StringComparison.OrdinalIgnoreCase)) ProcessSpecialPathsSection();
                else if (CurrentLine.StartsWith("[hermUnit]".NlsNeutral(), StringComparison.OrdinalIgnoreCase)) ProcessHermUnitSection();
                else if (CurrentLine.StartsWith("[documentIndex]".NlsNeutral(), StringComparison.OrdinalIgnoreCase)) ProcessDocumentIndexSection();
                else if (CurrentLine.StartsWith("[documentOrigin]".NlsNeutral(), StringComparison.OrdinalIgnoreCase)) ProcessDocumentOriginSection();
                else if (CurrentLine.StartsWith("[repositoryItems]".NlsNeutral(), StringComparison.OrdinalIgnoreCase)) ProcessDocumentRepositoryItems();
                else ReadNextLine();
                return true;
            }

            private void ProcessNextKeyValuePairs(Action<string, string> kvAction)
            {
                while (true)
                {
                    ReadNextLine();
                    if (CurrentLine == null) return;
                    // The trimmed line is kept in CurrentLine, which ProcessNextSection then
                    // inspects.
                    CurrentLine = CurrentLine.Trim();
                    if (string.IsNullOrEmpty(CurrentLine) || CurrentLine.StartsWith("[".NlsNeutral())) return;
                    var keyVal = CurrentLine.Split('=');
                    // A line without exactly one '=' ends the section. For example "a=b=c" splits
                    // into three parts, and the rest of that section is then skipped up to the
                    // next "[" line.
                    if (keyVal.Length != 2) return;

                    // For "fileName = x.prj" the key is "fileName" and the value "x.prj". The line
                    // was trimmed first, so only the inner spaces around '=' remain to remove.
                    kvAction.Invoke(keyVal[0].TrimEnd(), keyVal[1].TrimStart());

                }
            }

            private void ProcessNextDocumentKeyValuePairs(Action<string, string> kvAction)
            {
                ProcessNextKeyValuePairs((key, val) =>
                {
                    // Keys without the "D_" prefix (any case) are ignored but do not end the
                    // section.
                    if (key.StartsWith("D_".NlsNeutral(), StringComparison.OrdinalIgnoreCase)) kvAction.Invoke(key, val);
                });
            }

            private void ProcessGeneralSection()
            {
                ProcessNextKeyValuePairs((key, val) =>
                {
                    if (key.Equals("version".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        // On a parse failure TryParse leaves GeneratorVersion null. Unrecognized
                        // keys in this section are ignored.
                        Version.TryParse(val, out Header.GeneratorVersion);
                    }
                    else if (key.Equals("elsatia".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        Header.ElsaTiaVersion = LegacyProject.ParseAtlasVersion(val);
                    }
                    else if (key.Equals("date".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        // On a parse failure TimeStamp becomes DateTime.MinValue, which
                        // UpdateMediumProperties treats as unset.
                        DateTime.TryParse(val, out Header.TimeStamp);
                    }
                    else if (key.Equals("atlasUser".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        Header.AtlasUserName = val;
                    }
                });
            }

            private void ProcessSpecialPathsSection()
            {
                ProcessNextKeyValuePairs((key, val) =>
                {
                    // A repeated key overwrites the earlier value.
                    Header.SpecialPathMap[key] = val;
                });
            }

            private void ProcessHermUnitSection()
            {
                ProcessNextKeyValuePairs((key, val) =>
                {
                    if (key.Equals("fileName".NlsNeutral(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        Header.OriginalProjectFileName = val;
                    }
                });
            }

            private void ProcessDocumentIndexSection()
            {
                ProcessNextDocumentKeyValuePairs((key, val) =>
                {
                    // The same "D_" key across the index, origin and repository sections fills one
                    // shared DocumentEntry.
                    GetDocumentEntry(key).UsedPath = val;
                });
            }

            private void ProcessDocumentOriginSection()
            {
                ProcessNextDocumentKeyValuePairs((key, val) =>
                {
                    GetDocumentEntry(key).OriginalPath = val;
                });
            }
            private void ProcessDocumentRepositoryItems()
            {
                ProcessNextDocumentKeyValuePairs((key, val) =>
                {
                    GetDocumentEntry(key).RepositoryLocationInfo = val;
                });
            }

            private DocumentEntry GetDocumentEntry(string key)
            {
                DocumentEntry entry = null;
                // Keys are compared with the dictionary's default case-sensitive comparer, so
                // "D_1" and "d_1" create two entries.
                if (Header.DocumentEntries.TryGetValue(key, out entry)) return entry;
                entry = new DocumentEntry(key);
                Header.DocumentEntries[key] = entry;
                return entry;
            }
        }

        internal class InfoHeader
        {
            internal readonly Dictionary<string, string> SpecialPathMap = new Dictionary<string, string>();
            internal readonly Dictionary<string, DocumentEntry> DocumentEntries = new Dictionary<string, DocumentEntry>();
            internal Version GeneratorVersion;
            internal Version ElsaTiaVersion;
            internal string AtlasUserName;
            /// <summary>
            /// MinValue equals default(DateTime), the value UpdateMediumProperties checks for to
            /// detect a missing time.
            /// </summary>
            internal DateTime TimeStamp = DateTime.MinValue;
            internal string OriginalProjectFileName;
        }

        internal class DocumentEntry
        {
            /// <summary>
            /// The header's "D_" key, also used as the folder name under "DOCS/" in the archive.
            /// </summary>
            internal readonly string Id;
            internal string UsedPath;
            internal string OriginalPath;
            internal DataSourceRevisionItem RevisionItem;

            internal DocumentEntry(string id)
            {
                Id = id;
            }

            /// <summary>
            /// Write-only. Blank text leaves no revision item; anything else is parsed with
            /// FromCopyBundleTerm.
            /// </summary>
            internal string RepositoryLocationInfo
            {
                set
                {
                    RevisionItem = string.IsNullOrWhiteSpace(value) ? null :
                        DataSourceRevisionItem.FromCopyBundleTerm(value);
                }
            }

            internal bool RefersOriginalLocation(string originalLocation)
            {
                // UsedPath is used only when OriginalPath is null, not when it is empty.
                var refLocation = OriginalPath ?? UsedPath;
                return (refLocation != null) && refLocation.Equals(originalLocation, StringComparison.OrdinalIgnoreCase);
            }

            internal bool RefersRevision(DataSourceRevisionItem revisionItem)
            {
                // The argument must not be null. An entry without a revision item never matches.
                Contract.RequiresNotNull(revisionItem, nameof(revisionItem));

                var currentRevision = RevisionItem;
                return currentRevision != default && currentRevision.RefersRevision(revisionItem);
            }

            internal bool RefersManagedLocator(ManagedLocator managedLocator)
            {
                var currentRevision = RevisionItem;
                // Entries without a revision item can never match a managed locator.
                if (currentRevision == default) return false;
                // Matching is by content rather than path: equal data size and a case-insensitive
                // equal MD5 string.
                return (
                        currentRevision.DataSize == managedLocator.FileSize()
                        && currentRevision.MD5Hash.Equals(managedLocator.MD5Hash(), StringComparison.OrdinalIgnoreCase)
                    );
            }
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Thrown for missing archive entries and, carrying the original as inner exception, for failed
    /// archive opening or extraction.
    /// </summary>
    public class CopyBundleProjectException : Exception
    {
        public CopyBundleProjectException(string message) : base(message)
        {
        }

        public CopyBundleProjectException() : base()
        {
        }

        public CopyBundleProjectException(string message, Exception originalException) : base(message, originalException)
        {
        }
    }


}
