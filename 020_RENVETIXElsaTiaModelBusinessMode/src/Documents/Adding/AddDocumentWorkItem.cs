using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Collections;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.MediaModel;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
{
	/// <summary>
	/// Base work item for adding a document to a project.
	/// </summary>
	public abstract class AddDocumentWorkItem
	{
		/// <summary>
		/// Adds an error message to the <see cref="ErrorsAndWarnings"/> property.
		/// </summary>
		/// <param name="txt">The error text.</param>
		public abstract void AddError(UiString txt);

		/// <summary>
		/// Adds a warning to the <see cref="ErrorsAndWarnings"/> property.
		/// </summary>
		/// <param name="txt">The warning text.</param>
		public abstract void AddWarning(UiString txt);

		/// <summary>
		/// Null until first read of RequestedFileContentIdentifier, which builds it lazily from
		/// RequestedFile; setting it or copying it from another item skips that build.
		/// </summary>
		private ContentIdentifier? _RequestedFileContentIdentifier;

		/// <summary>
		/// Gets the <see cref="Status"/> of the <see cref="AddDocumentWorkItem"/>.
		/// </summary>
		public virtual Status Status { get; set; }

		/// <summary>
		/// Gets or sets the path to the local file to be added (not neccessarily the existing file at this path).
		/// </summary>
		public string FilePath { get; protected set; }

		/// <summary>
		/// Gets or sets the file info object for the requested file.
		/// </summary>
		/// <remarks>
		/// The requested file is <em>not</em> the existing file at <see cref="FilePath"/> in case 
		/// that file has been deleted.
		/// </remarks>
		public FileInfo RequestedFile { get; private set; }

		/// <summary>
		/// Gets the path to the przoject local file representing the <see cref="RequestedFile"/>.
		/// </summary>
		/// <remarks>
		/// Returns <c>null</c> if the <see cref="RequestedFile"/> is <c>null</c>.
		/// </remarks>
		public virtual string RequestedFilePath
		{
			get
			{
				// Null when SetPath was given a null, empty or over-long path, so callers must
				// handle a null path as well.
				if (RequestedFile != null)
				{
					return RequestedFile.FullName;
				}
				return null;
			}

			set
			{
				// Setting the path goes through SetPath, so it also resets RequestedFile, Status
				// and MediaContentType rather than storing the string alone.
				SetPath(value);
			}
		}

		/// <summary>
		/// Gets or sets the path to the local file create by converting 
		/// from <see cref="FilePath"/>.
		/// </summary>
		public string ContentsFilePath { get; set; }

		/// <summary>
		/// Gets the requested file's extension (uncertain if file has been deleted).
		/// </summary>
		public string Extension
		{
			get
			{
				if (RequestedFile == null)
				{
					// With no FileInfo the extension comes from FilePath text alone, so it is a
					// guess once the file is gone.
					return GetFileExtension();
				}
				return RequestedFile.Extension;
			}
		}

		/// <summary>
		/// Gets the name of the document that should be created (for single files, 
		/// the file part of the FilePath). For some importers, this is also the group name 
		/// (see below: <see cref="CreateGroupName"/>).
		/// </summary>
		public string GroupingName
		{
			get
			{
				if (RequestedFile == null)
				{
					// Falls back to the last backslash segment of FilePath, e.g. "C:\a\b.pdf"
					// gives "b.pdf", the same as FileInfo.Name would.
					return CreateGroupName();
				}
				return RequestedFile.Name;
			}
		}

		/// <summary>
		/// Gets or sets the media accessor that is the source of the data for this item, if any.
		/// </summary>
		/// <Remarks>
		/// There are no valid cases where a SourceMediaAccessor will be used when the work item's 
		/// associated document is being created after an actual Open Dialog.
		/// However, if the SourceMediaAccessor is not null and the RequestedFile is null, in most cases we should
		/// simply copy the document's medium's data to a tmp file, and add it to the project.
		/// </Remarks>
		public virtual MediaAccessor SourceMediaAccessor { get; set; }

		/// <summary>
		/// Gets or sets the <see cref="ContentIdentifier"/> for the <see cref="RequestedFile"/>.
		/// </summary>
		public ContentIdentifier RequestedFileContentIdentifier
		{
			get
			{
				if (_RequestedFileContentIdentifier == null)
				{
					// Built on first access from the current RequestedFile; a later change to
					// RequestedFile does not refresh this cached value.
					_RequestedFileContentIdentifier = new ContentIdentifier(RequestedFile);
				}
				return (ContentIdentifier)_RequestedFileContentIdentifier;
			}
			set
			{
				_RequestedFileContentIdentifier = value;
			}
		}

		/// <summary>
		/// Takes the attributes for the <see cref="RequestedFile"/> from the given work item.
		/// </summary>
		/// <param name="otherWorkItem">The item to take the attributes from.</param>
		public void TakeRequestedFileAttributesFrom(AddDocumentWorkItem otherWorkItem)
		{
			RequestedFile = otherWorkItem.RequestedFile;
			FilePath = otherWorkItem.FilePath;
			// Copies the backing field, not the property, so an item whose identifier was never
			// built stays unbuilt instead of being built here.
			_RequestedFileContentIdentifier = otherWorkItem._RequestedFileContentIdentifier;
			SourceMediaAccessor = otherWorkItem.SourceMediaAccessor;
		}

		/// <summary>
		/// Informs about which alternative kind of of medium is proposed to be used 
		/// instead of the file from <see cref="GroupingName"/>. The order of this list 
		/// defines the priority (lower index = higher priority) of the proposed content types.
		/// </summary>
		public IReadOnlyList<MediaContentType> ProposedMediaContentTypes { get; set; }

		/// <summary>
		/// Gets or sets a flag indicating that an existing <see cref="Medium"/> has been found (if any).
		/// </summary>
		/// <remarks>
		/// We don't just save a reference to the actual medium here, because in Lite, 
		/// document reuse would cause strong document reference on <see cref="Medium"/>.
		/// </remarks>
		public virtual bool HasExistingMedium { get; set; }

		/// <summary>
		/// Gets whether this work item knows its medium.
		/// </summary>
		public bool KnowsMedium
		{
			get
			{
				// Either an existing medium or a source accessor is enough; MediaContentType is
				// not consulted here.
				return HasExistingMedium || SourceMediaAccessor != null;
			}
		}

		/// <summary>
		/// Gets whether this work item is acceptable for import.
		/// </summary>
		public bool IsAccepted
		{
			get
			{
				return KnowsMedium && MediaContentType != MediaContentType.Unknown;
			}
		}

		/// <summary>
		/// Gets or sets the (format) type of the content we should create a medium for.
		/// </summary>
		/// <remarks>
		/// Note that this one is only really consumed if <see cref="KnowsMedium"/> is not true.
		/// </remarks>
		public virtual MediaContentType MediaContentType { get; set; }

		/// <summary>
		/// Creates a friendly document name out of the given file path.
		/// </summary>
		/// <returns>The resulting file name.</returns>
		public string CreateDocumentName()
		{
			// Only backslash separates folders, so a path using forward slashes is kept whole and
			// its dots alone decide the name.
			string[] parts = FilePath.Split('\\');
			if (parts.Length == 0)
			{
				return UiStrings.Global__Unknown_Document;
			}

			// Split never returns an empty array, so the length checks above and below never fire;
			// an empty segment yields an empty name.
			var name = parts[parts.Length - 1];

			parts = name.Split('.');

			if (parts.Length == 0)
			{
				return UiStrings.Global__Unknown_Document;
			}
			if (parts.Length == 1)
			{
				return name;
			}

			if (parts.Length == 2)
			{
				return parts[0];
			}
			// Only the last extension is dropped: "report.v2.pdf" becomes "report.v2".
			parts = ((IEnumerable<string>)parts).Take(parts.Length - 1).ToArray();

			return string.Join(".".NlsNeutral(), parts);
		}

		private Dictionary<object, object> _CustomProperties;

		/// <summary>
		/// Gets a collection of custom properties which can be used in work item specific actions to pass data between
		/// pipeline steps.
		/// </summary>
		/// <remarks>
		/// Do not use this property to add new properties after the creation of a pipeline unless you are creating a new
		/// import engine. For more information see the <see cref="AddDocumentsFromXamarinImportStep"/> and
		/// <see cref="LiteHubDocumentImportEngine"/>.
		/// </remarks>
		public Dictionary<object, object> CustomProperties
		{
			get
			{
				if (_CustomProperties == null)
				{
					// Keys compare by reference, so two equal but distinct key objects are
					// separate entries; pipeline steps must share the same key instance.
					_CustomProperties = new Dictionary<object, object>(IdentityComparer<object>.Default);
				}
				return _CustomProperties;
			}
		}

		private List<UiString> _ErrorsAndWarnings;

		/// <summary>
		/// Gets a collection of error and warning messages which were created during the work itemn pipeline execution.
		/// </summary>
		public IReadOnlyList<UiString> ErrorsAndWarnings
		{
			get
			{
				// Stays null until the first non-blank message is added, so readers must expect
				// null rather than an empty list.
				return _ErrorsAndWarnings;
			}
		}

		/// <summary>
		/// Gets or sets a flag indicating if this document contained warnings within the pipeline processing stage.
		/// </summary>
		public bool HasWarnings { get; set; }

		/// <summary>
		/// Gets or sets a flag indicating if this document contained errors within the pipeline processing stage.
		/// </summary>
		/// <remarks>
		/// Setting this to true will NOT set the status of the <see cref="AddDocumentWorkItem"/> to
		/// <see cref="Status.Failed"/> automatically. Use <see cref="AddError"/> to add errors and set the status.
		/// </remarks>
		public bool HasErrors { get; set; }

		internal void BaseAddError(UiString txt)
		{
			// Failing the item is what distinguishes an error from a warning; HasErrors is not
			// touched here.
			Status = Status.Failed;
			AddWarningOrError(txt);
		}

		internal void BaseAddWarning(UiString txt)
		{
			HasWarnings = true;
			AddWarningOrError(txt);
		}

		private void AddWarningOrError(UiString txt)
		{
			// Blank text is dropped, but the status or warning flag set by the caller still
			// applies.
			if (string.IsNullOrWhiteSpace(txt))
			{
				return;
			}
			if (_ErrorsAndWarnings == null)
			{
				// Only the list creation is guarded against concurrent callers; the Add below is
				// not.
				Interlocked.CompareExchange(ref _ErrorsAndWarnings, new List<UiString>(), null);
			}
			_ErrorsAndWarnings.Add(txt);
		}

		/// <summary>
		/// Sets the <see cref="FilePath"/>.
		/// </summary>
		/// <remarks>
		/// This will also set the <see cref="RequestedFile"/> if the path is not null and not an empty string,
		/// otherwise the <see cref="MediaContentType" /> is reset.
		/// </remarks>
		/// <param name="path">The new path.</param>
		protected void SetPath(string path)
		{
			FilePath = path;
			// A null or empty path fails the item without adding an error message.
			if (path == null || string.IsNullOrEmpty(path))
			{
				RequestedFile = null;
				Status = Status.Failed;
				MediaContentType = MediaContentType.Unknown;
				return;
			}

			// Checked before FileInfo is built because longer paths are rejected up front; 260
			// characters is the classic Windows MAX_PATH limit.
			if (path.Length > 260)
			{
				RequestedFile = null;
				Status = Status.Failed;
				AddError(UiStrings.Global__The_file_path_is_too_long_〳ParenOpen〵exceeds_260_characters〳ParenClose〵〳Period〵.UiString());
				MediaContentType = MediaContentType.Unknown;
				return;
			}
			try
			{
				// Other exceptions from FileInfo, such as an invalid path format, are not caught
				// here and reach the caller.
				RequestedFile = new FileInfo(path);
			}
			catch (PathTooLongException exception)
			{
				RequestedFile = null;
				Status = Status.Failed;
				MediaContentType = MediaContentType.Unknown;
				if (exception != null)
				{
					AddError(UiStrings.Global__The_file_path_is_too_long_〳ParenOpen〵exceeds_260_characters〳ParenClose〵〳Period〵.UiString());
				}
			}
		}

		/// <summary>
		/// Returns the or generates the file extension of the <see cref="FilePath"/>.
		/// </summary>
		/// <returns>The file extension of the <see cref="FilePath"/>.</returns>
		private string GetFileExtension()
		{
			if (string.IsNullOrEmpty(FilePath))
			{
				return ".unknown".NlsNeutral();
			}

			string[] parts = FilePath.Split('.');
			if (parts.Length == 0)
			{
				return ".unknown".NlsNeutral();
			}
			// With no dot the whole path becomes the extension: "C:\data\readme" gives
			// ".C:\data\readme".
			return ".".NlsNeutral() + parts[parts.Length - 1];
		}

		/// <summary>
		/// Creates a name of the group to use for this item.
		/// </summary>
		/// <returns></returns>
		private string CreateGroupName()
		{
			if (string.IsNullOrEmpty(FilePath))
			{
				return "unknown.unknown".NlsNeutral();
			}

			string[] parts = FilePath.Split('\\');
			if (parts.Length == 0)
			{
				return "unknown.unknown".NlsNeutral();
			}
			return parts[parts.Length - 1];
		}
	}
}
