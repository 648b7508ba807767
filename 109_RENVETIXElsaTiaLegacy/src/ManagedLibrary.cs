/*
 * Serves read access to documents stored in a managed library folder and supports two location
 * types. The constructor or SetLibraryPath loads the data source list through
 * ManagedRepositoryReader, and FindRevision searches that list for a parsed locator.
 * WithContentReadStreamDo either opens the "Original" stream of an OLE compound file,
 * decompressing it when flagged, or hands over a plain file stream for managed references.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using RENVETIX.ElsaTia.Com.StructuredStorage;
using RENVETIX.ElsaTia.Config;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Legacy
{
    public partial class ManagedLibrary : IReadContentProvider
    {
        /// <summary>
        /// Kept so that SetLibraryPath re-reads the repository files with the same encoding.
        /// </summary>
        public Encoding CurrentEncoding { get; set; }

        private string ContentBaseLocation; 
        /// <summary>
        /// Null until SetLibraryID is called; while it is null, FindRevision accepts locators from
        /// any library location.
        /// </summary>
        private string LibraryID;
        /// <summary>
        /// These are the types reported through SupportedLocationTypes. WithContentReadStreamDo
        /// handles exactly these and throws for any other.
        /// </summary>
        private readonly MediaContentLocationType[] LocationTypes = new[] {MediaContentLocationType.ManagedDataSource, MediaContentLocationType.ManagedRef};

        private List<DataSourceItem> DataSourceItems { get; set; }

        public ManagedLibrary(string baseDirectoryName) : this(baseDirectoryName, Encoding.Default, true)
        {
        }

        public ManagedLibrary(string baseDirectoryName, Encoding encoding, bool readItems = true)
        {
            CurrentEncoding = encoding;
            ContentBaseLocation = baseDirectoryName;

            if (readItems)
            {
                var reader = new ManagedRepositoryReader(baseDirectoryName, encoding);
                DataSourceItems = reader.ReadContents();
            }
        }

        /// <summary>
        /// Builds a library over the file's directory without reading its repository files, because
        /// only the read path is needed. The handle is marked as a managed data source, so the file
        /// must be a compound file when it is read.
        /// </summary>
        public static IContentReadAccess GetAdHocManagedDocumentReadAccess(FileInfo file)
        {
            MediaContentHandle contentHandle = new MediaContentHandle(file)
            {
                LocationType = MediaContentLocationType.ManagedDataSource
            };

            var Library = new ManagedLibrary(file.DirectoryName, Encoding.Default, false);
            return Library.GetReadContentAccess(contentHandle);
        }

        /// <summary>
        /// Requires DataSourceItems to have been loaded by the constructor or SetLibraryPath.
        /// Returns null when a set library ID differs from the locator's location or no data source
        /// matches its key. Otherwise the data source picks the revision by MD5 hash and size,
        /// which are null and 0 for an invalid locator.
        /// </summary>
        public DataSourceRevisionItem FindRevision(ManagedLocator locator)
        {
            if (LibraryID != null)
            {
                if (LibraryID != locator.LibraryLocation)
                {
                    return null;
                }
            }

            DataSourceItem Item = DataSourceItems.Find(t => t.DataSourceName == locator.DataSourceKey);

            if (Item == null) return null;

            var RevisionItem = Item.GetRevision(locator.MD5Hash(), locator.FileSize());

            return RevisionItem;
        }


        void WithManagedDataSourceReadStreamDo(MediaContentHandle handle, Action<Stream> action)
        {
            var compoundFile = new OLECompoundFile(handle.ContentLocation);
            // A missing "Compressed" custom property counts as compressed; only an explicit false
            // reads the stream as stored.
            var isCompressed = (bool?) compoundFile.ReadCustomProperty("Compressed".NlsNeutral()) ?? true;
            if (isCompressed)
            {
                compoundFile.WithDecompressedStreamDo("Original".NlsNeutral(), action, false);
            }
            else
            {
                compoundFile.WithReadOnlyStreamDo("Original".NlsNeutral(), action, false);
            }
        }


        /// <summary>
        /// Replaces the whole data source list by re-reading the repository files at the new
        /// location.
        /// </summary>
        public void SetLibraryPath(string baseDirectoryName)
        {
            ContentBaseLocation = baseDirectoryName;
            var reader = new ManagedRepositoryReader(ContentBaseLocation, CurrentEncoding);
            DataSourceItems = reader.ReadContents();
        }

        public void SetLibraryID(string libId)
        {
            LibraryID = libId;
        }


        //---- core contract ----------------

        MediaContentLocationType[] IContentProviderBase.SupportedLocationTypes
        {
          get { return LocationTypes; }
        }


        public IContentReadAccess GetReadContentAccess(MediaContentHandle handle)
        {
            return new ReadContentAccessor(handle, this);
        }

        public void WithContentReadStreamDo(MediaContentHandle handle, Action<Stream> action)
        {
            switch (handle.LocationType)
            {
                case MediaContentLocationType.ManagedDataSource:
                    // A managed data source must be a compound file; anything else fails with
                    // ApplicationException before any stream is opened.
                    if (!OLECompoundFile.IsCompoundFile(handle.ContentLocation))
                    {
                        throw new ApplicationException(("The addressed managed data source is not a compound file").NlsNeutral());
                    }
                    
                    WithManagedDataSourceReadStreamDo(handle, action);
                    break;

                case MediaContentLocationType.ManagedRef:
                    var file = new FileInfo(handle.ContentLocation);
                    // A missing referenced file is skipped silently: the action is not invoked and
                    // no error is raised.
                    if (!file.Exists)
                    {
                        break;
                    }

                    // The stream is disposed as soon as the action returns, so the action must not
                    // keep a reference to it.
                    using (Stream stream = file.OpenRead())
                    {
                        action.Invoke(stream);
                    }

                    break;

                default:
                    throw new ArgumentException("Unsupported media location type".NlsNeutral());
            }
        }

        string IContentProviderBase.ContentBaseLocation
        {
            get { return ContentBaseLocation; }
        }
        
        public void SetContentIdentifier(IContentReadAccess accessor, ContentIdentifier contentIdentifier)
        {
            Contract.RequiresNotNull(accessor, "accessor");
            accessor.Handle.SetContentIdentifier(contentIdentifier);
        }


        public void WithFileBasedReadStreamDo(MediaContentHandle mediaContentHandle, Action<Stream, FileInfo> action)
        {
            // Always throws; callers that need a file on disk go through WithReadableFileDo
            // instead.
            throw new NotSupportedException("File based access is currently not supported for this location".NlsNeutral());
        }

        public void WithReadableFileDo(IContentReadAccess accessor, Action<FileInfo> action)
        {
            // Delegates to the accessor, which supplies a temporary copy of the content as a file.
            accessor.WithTemporaryFileCopyDo(action);
        }


        string IContentProviderBase.GetDiagnosticString(IContentAccessorBase contentAccessor)
        {
            return "Managed Library - Unsupported content location".NlsNeutral();
        }


    }

}
