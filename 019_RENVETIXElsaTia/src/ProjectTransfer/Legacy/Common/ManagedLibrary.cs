/*
 * Serves read-only content from a managed library folder. Unless readItems is false, the
 * constructor loads the data-source list through ManagedRepositoryReader. FindRevision resolves a
 * ManagedLocator to a revision by library id, data-source name, MD5 hash and file size.
 * WithContentReadStreamDo hands the caller either the "Original" stream of an OLE compound file,
 * decompressed when flagged, or a plain file stream. GetReadContentAccess wraps a handle in a
 * ReadContentAccessor bound to this provider, so reads come back through these methods.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Com.StructuredStorage;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common
{
	public class ManagedLibrary : IReadContentProvider {

		#region Members

		#region Public
		private string ContentBaseLocation;
		/// <summary>
		/// Null when the instance was built with readItems false and SetLibraryPath has not been
		/// called since.
		/// </summary>
		List<DataSourceItem> DataSourceItems { get; set; }
		/// <summary>
		/// While null, FindRevision accepts a locator from any library location.
		/// </summary>
		string LibraryID = null;
		public Encoding CurrentEncoding { get; set; }
		#endregion

		#endregion

		#region Constructors

		public ManagedLibrary(string baseDirectoryName) : this(baseDirectoryName, Encoding.Default) { }

		#endregion

		#region ContentAccessor initialization for different situations

		/// <summary>
		/// Returned as the provider's supported location types; WithContentReadStreamDo handles
		/// exactly these two cases.
		/// </summary>
		private readonly MediaContentLocationType[] LocationTypes = {
			MediaContentLocationType.MSStorage,
			MediaContentLocationType.SimpleFile
		};

		#endregion

		#region Constructors

		public ManagedLibrary(string baseDirectoryName, Encoding encoding, bool readItems = true) {

			CurrentEncoding = encoding; 
			ContentBaseLocation = baseDirectoryName;
			if (readItems) 
			{
				ManagedRepositoryReader mr = new ManagedRepositoryReader(baseDirectoryName, encoding);
				DataSourceItems = mr.ReadContents();
			}
		}
		#endregion

		#region Static convenience methods

		public static IContentReadAccess GetAdHocManagedDocumentReadAccess(FileInfo file)
		{
			MediaContentHandle MCH = new MediaContentHandle(file);
			MCH.LocationType = MediaContentLocationType.MSStorage;
			// Passing readItems false means no index files are read, and DataSourceItems stays
			// null for this instance.
			ManagedLibrary MP = new ManagedLibrary(file.DirectoryName, Encoding.Default, false);
			return MP.GetReadContentAccess(MCH);
		}
		#endregion

		#region IExternalContentProviderBase members (nonspecific)

		public DataSourceRevisionItem FindRevision(ManagedLocator locator) {

			// identify the controlling library
			if (LibraryID != null && LibraryID != locator.LibraryLocation)
				return null;
			// A linear search by name; the first data source whose name matches wins.
			DataSourceItem DSI = DataSourceItems.Find((t) => t.DataSourceName == locator.DataSourceKey);
			if (DSI == null) {
				// we have not found the datasource... what else can be wrong?
				return null;
			}
			// If the locator is not valid, its MD5Hash and FileSize give null and 0 here.
			return DSI.GetRevision(locator.MD5Hash(), locator.FileSize());
		}

		void WithManagedDataSourceReadStreamDo(MediaContentHandle handle, Action<Stream> action)
		{
			OLECompoundFile ofile = new OLECompoundFile(handle.ContentLocation);
			// When the "Compressed" property is absent, the stream is treated as compressed.
			if ((bool)(ofile.ReadCustomProperty("Compressed".NlsNeutral()) ?? true))
				ofile.WithDecompressedStreamDo("Original".NlsNeutral(), action, false);
			else
				ofile.WithReadOnlyStreamDo("Original".NlsNeutral(), action, false);
		}

		/// <summary>
		/// Rereads both index files from the new folder with CurrentEncoding and replaces the whole
		/// list.
		/// </summary>
		public void SetLibraryPath(string baseDirectoryName)
		{
			this.ContentBaseLocation = baseDirectoryName;
			ManagedRepositoryReader mr = new ManagedRepositoryReader(ContentBaseLocation, CurrentEncoding);
			DataSourceItems = mr.ReadContents();
		}

		public void SetLibraryID(string libId)
		{
			LibraryID = libId;
		}
		#endregion

		#region IExternalContentProviderBase - members (specific to access type)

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
			case MediaContentLocationType.MSStorage:
				try {
					// The file is checked before it is opened, so a plain file under this location
					// type raises ApplicationException instead of a compound-file read error.
					if (!OLECompoundFile.IsCompoundFile(handle.ContentLocation))
					{
						throw new ApplicationException("The addressed managed data source is not a compound file".NlsNeutral());
					}
					WithManagedDataSourceReadStreamDo(handle, action);
				}
				catch 
				{
					throw;
				}
				break;
			case MediaContentLocationType.SimpleFile:
				try {
					FileInfo fileInfo = new FileInfo(handle.ContentLocation);
					if (!fileInfo.Exists)
					{
						// A missing plain file returns quietly and the action is never called.
						return;
					} else
					using (Stream fs = fileInfo.OpenRead())
						action(fs);
				}
				catch
				{
					throw;
				}
				break;
			default:
				throw new ArgumentException("Unsupported media location type".NlsNeutral());
			}
		}

		bool IContentProviderBase.ContentExists(MediaContentHandle mediaContentHandle) {
			throw new NotImplementedException();
		}

		public bool IsMissingContentHandle(MediaContentHandle handle)
		{
			// Reports every handle as present, whatever its content location.
			return false;
		}

		string IContentProviderBase.ContentBaseLocation
		{
			get { return ContentBaseLocation; }
		}

		public Stream GetContentReadStream(MediaContentHandle handle)
		{
			throw new NotImplementedException();
		}

		string IContentProviderBase.GetContentFilename(MediaContentHandle handle)
		{
			throw new NotImplementedException();
		}

		string IContentProviderBase.GetComponentName(MediaContentHandle handle) {
			throw new NotImplementedException();
		}

		public void SetContentIdentifier(IContentReadAccess accessor, ContentIdentifier contentIdentifier) {
			Contract.RequiresNotNull(accessor, "accessor");
			accessor.Handle.SetContentIdentifier(contentIdentifier);
		}
		#endregion

		#region ...not supported

		public void WithFileBasedReadStreamDo(MediaContentHandle mediaContentHandle, Action<Stream, FileInfo> action) {
			throw new NotSupportedException("File based access is currently not supported for this location".NlsNeutral());
		}

		#endregion


		#region Derived convenience methods

		public void WithReadableFileDo(IContentReadAccess accessor, Action<FileInfo> action) {
			// Delegates to the accessor's temporary-copy mechanism and does not use a stream from
			// this provider.
			accessor.WithTemporaryFileCopyDo(action);
		}

		public bool IsWithReadableFileBetterThanWithContentReadStreamDo(IContentReadAccess accessor) {
			throw new NotImplementedException();
		}


		#endregion

		IContentReadAccess[] IContentProviderBase.FindAllContents(ContentIdentifier contentId) {
			throw new NotImplementedException();
		}

		string IContentProviderBase.GetDiagnosticString(IContentAccessorBase contentAccessor) {
			return "Managed Library - Unsupported content location".NlsNeutral();
		}

	}
}
