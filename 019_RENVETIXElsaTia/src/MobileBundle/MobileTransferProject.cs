/*
 * Reads a mobile transfer bundle, either a zip archive or a folder holding one .hprx model file,
 * and serves its documents as media content through IReadContentProvider. On picks the concrete
 * subclass from the given path, rejects products that are not mobile and then runs PostInitialize.
 * Initialize opens the model XML and reads creator info from its root element. Registered content
 * entries get handles located at their FullName. ValidateChildsAndAttachments folds same-named
 * files into attachments of their document. Lookups by data source location return an entry's
 * handle, and ConnectToMedium and WithContentReadStreamDo turn handles back into children,
 * attachments and streams.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Compression;
using System.Linq;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Product;
using RENVETIX.ElsaTia.ZipSupport;

namespace RENVETIX.ElsaTia.MobileBundle
{
	public abstract class MobileTransferProject : IDisposable, IReadContentProvider
	{
		public static readonly System.Version CurrentVersion = new Version(1, 0);
		/// <summary>
		/// RetrieveCreatorInfo sets both flags to false, so the true default of ExpectsPasswordHash
		/// only holds before initialization. ExpectsContentsTable decides in
		/// ValidateChildsAndAttachments whether all children become attachments or only the lookup
		/// child does.
		/// </summary>
		public bool ExpectsContentsTable = false;
		public bool ExpectsPasswordHash = true;

		public abstract bool IsBasedOn(string projectFilePath);

		/// <summary>
		/// Created from the model stream by InitializeModelXMLReader and set back to null on
		/// release; RetrieveCreatorInfo and WithXmlModelRootElementDo need it to be non-null.
		/// </summary>
		private RENVETIXXmlReader XmlReader = null;
		public ProductInfo ProductInfo;
		/// <summary>
		/// Parsed from the root element's version attribute by RetrieveCreatorInfo.
		/// </summary>
		public Version Version = null;

		#region Construction & Destruction

		// void Dispose(bool disposing) executes in two distinct scenarios.
		// If disposing equals true, the method has been called directly
		// or indirectly by a user's code. Managed and unmanaged resources
		// can be disposed.
		// If disposing equals false, the method has been called by the
		// runtime from inside the finalizer and you should not reference
		// other objects. Only unmanaged resources can be disposed.
		private bool Disposed = false;
		/// <summary>
		/// On uses this extension both to find the single model file in a folder and to recognise a
		/// path that names the model file directly.
		/// </summary>
		protected const string ModelFileExtension = ".hprx";

		protected MobileTransferProject()
		{

		}
		/// <summary>
		/// GetModelStream reads from this entry; a null or invalid entry gives no stream, which
		/// InitializeModelXMLReader turns into an exception.
		/// </summary>
		protected ContentEntry ModelEntry = null;
      /// <summary>
      /// Holds every registered entry keyed by FullName; handle-based lookups search here, so
      /// children and attachments resolve as well as main documents.
      /// </summary>
      protected Dictionary<string, ContentEntry> AllContentEntries = new Dictionary<string, ContentEntry>();
		/// <summary>
		/// Holds the top-level documents searched by MediaContentHandleForDataSourceLocation;
		/// ValidateChildsAndAttachments removes entries from it, by Name, when they become
		/// attachments.
		/// </summary>
		protected Dictionary<string, ContentEntry> MainContentEntries = new Dictionary<string, ContentEntry>();

		protected static readonly string DocumentsBaseEntryName;
		static MobileTransferProject()
		{
			DocumentsBaseEntryName = "documents".NlsNeutral();
		}
		protected string DocumentPath
		{
			// The base name followed by the subclass's separator, the same prefix that
			// EntryIsMainContentRelated tests for.
			get { return DocumentsBaseEntryName + PathSeparator.ToString(); }
		}
		/// <summary>
		/// Empty pieces are dropped, so with '/' the path "a//b/" gives ["a", "b"].
		/// </summary>
		protected static string[] SplitEntryPath(char pathSeparator, string entryPath)
		{
			return entryPath.Split(new[] {pathSeparator}, StringSplitOptions.RemoveEmptyEntries);
		}

		protected bool EntryIsMainContentRelated(string entryPath)
		{
			// The prefix includes the separator and ignores case, so an entry whose first folder
			// merely starts with the base name does not match.
			return entryPath.StartsWith(DocumentsBaseEntryName + PathSeparator.ToString(), StringComparison.OrdinalIgnoreCase);
		}
		protected bool EntryIsMainContentRelated(ZipArchiveEntry entry)
		{
			return EntryIsMainContentRelated(entry.FullName);
		}
		/// <summary>
		/// A separator is inserted only when the text so far does not already end with one; with
		/// '/', ("documents", "a", "b.pdf") gives "documents/a/b.pdf" and ("documents/", "a") gives
		/// "documents/a"; no components gives an empty string.
		/// </summary>
		protected static string PathAppend(char pathSeparator, params string[] pathComponents)
		{
			if (pathComponents.Length < 1)
				return string.Empty;

			string answer = pathComponents[0];
			for (int n = 1; n < pathComponents.Length; n++)
			{
				if (!answer.Last().Equals(pathSeparator))
					answer += pathSeparator.ToString();
				answer += pathComponents[n];
			}

			return answer;
		}

		/// <summary>
		/// Turns an absent integer attribute into an Exception naming the attribute, instead of
		/// handing back a null value; the float variant below works the same way.
		/// </summary>
		public static int GetIntAttributeWithExceptionIfAbsent(SSDXElement element, string attributeName)
		{
			var value = element.GetIntegerAttributeNamed(attributeName);
			if (!value.HasValue)
				throw new Exception("Required attribute {0} is absent".NlsNeutral().FormatWith(attributeName));
			return value.Value;
		}

		public static float GetFloatAttributeWithExceptionIfAbsent(SSDXElement element, string attributeName)
		{
			var value = element.GetFloatAttributeNamed(attributeName);
			if (!value.HasValue)
				throw new Exception("Required attribute {0} is absent".NlsNeutral().FormatWith(attributeName));
			return value.Value;
		}

		protected abstract char PathSeparator { get; }

		private string TemporaryBackupFileName { get; }

		private string TemporaryFileName { get; }

		/// <summary>
		/// A directory must contain exactly one .hprx file, otherwise null is returned; a path that
		/// does not exist also gives null. A directory with one model, or a file path ending in
		/// .hprx, leads to a folder-based project; any other existing file is opened as a zip-based
		/// project. Example: a folder holding "x.hprx" becomes folder-based, while "bundle.zip"
		/// becomes zip-based.
		/// </summary>
		public static MobileTransferProject On(string fileOrPathName)
		{
			FileInfo model = null;
			if (Directory.Exists(fileOrPathName))
			{
				var folder = new DirectoryInfo(fileOrPathName);
				var models = folder.GetFiles("*{0}".NlsNeutral().FormatWith(ModelFileExtension));
				if (models.Length != 1)
					return null;
				else
					model = models[0];
			}
			else
			{
				if (!File.Exists(fileOrPathName))
					return null;
			}

			var fileInfo = new FileInfo(fileOrPathName);
			if (fileInfo.Extension.Equals(ModelFileExtension, StringComparison.OrdinalIgnoreCase))
				model = fileInfo;

			MobileTransferProject answer;
			if (model != null)
				answer = new FolderBasedMobileTransferProject(model);
			else
				answer = new ZipBasedMobileTransferProject(fileInfo);

			// ProductInfo is read straight after construction, so it must already be set when the
			// subclass constructor returns; a product that is not mobile gives null.
			if (!answer.ProductInfo.IsMobile)
				return null;

			// Runs only for accepted projects; the base implementation is empty.
			answer.PostInitialize();
			return answer;
		}
		protected abstract void CacheEntries();

		protected virtual void Initialize()
		{
			// The reader has to exist before RetrieveCreatorInfo, which reads its root element.
			InitializeModelXMLReader();
			RetrieveCreatorInfo();
		}

		protected virtual void PostInitialize()
		{
			///If an application needs to think deeper about the fact that multiple hmus are bundled into one encrypted zip
			///this is the place to take necessary measures, in particular by adding derived classes at runtime or
			///by separating the project into separate projects at runtime
		}
		/// <summary>
		/// Releases resources without setting Disposed, so a later Dispose calls ReleaseResources
		/// again; ReleaseModelXMLReader copes with that because the field is already null.
		/// </summary>
		public void Abort()
		{
			ReleaseResources();
		}

		private void InitializeModelXMLReader()
		{
			var stream = GetModelStream();
			// SignalFailedToAccessModelDescription always throws, so a null stream never reaches
			// the reader constructor.
			if (stream == null)
				SignalFailedToAccessModelDescription();

			XmlReader = new RENVETIXXmlReader(stream, false);
		}
		private void ReleaseModelXMLReader()
		{
			if (XmlReader == null)
				return;

			// The field is cleared before Dispose, so a second release from Abort, Dispose or the
			// finalizer finds null and returns.
			var xmlReader = XmlReader;
			XmlReader = null;
			xmlReader.Dispose();
		}
		private void RetrieveCreatorInfo()
		{
			var element = XmlReader.RootElement;
			// The root element must be storedHU; anything else throws through
			// SignalUnexpectedModelFormat.
			if (element.Name != "storedHU".NlsNeutral())
				SignalUnexpectedModelFormat();

			// Version(string) throws when the attribute is missing or has fewer than two parts, so
			// a model without a usable version fails initialization.
			Version = new Version(element.GetStringAttributeNamed("version".NlsNeutral()));
			ExpectsContentsTable = false; // A2LN compatibility is no longer supported
			ExpectsPasswordHash = false; // the password hash is no longer needed

			var creator = element.GetStringAttributeNamed("creator".NlsNeutral());
			// creatorVersion falls back to "0.0" when absent, so a model needs only its version
			// attribute to pass this step.
			var version = element.GetStringAttributeNamed("creatorVersion".NlsNeutral()) ?? "0.0".NlsNeutral();
			var versionParts = new Version(version);

			ProductInfo = new ProductInfo(creator, versionParts);
		}
		protected virtual void ReleaseResources()
		{
			ReleaseModelXMLReader();
		}
		~MobileTransferProject()
		{
			Dispose(false);
		}
		/// <summary>
		/// The Disposed flag makes ReleaseResources run at most once across Dispose and the
		/// finalizer; the disposing argument does not change what gets released.
		/// </summary>
		protected void Dispose(bool disposing)
		{
			// Check to see if Disposed has already been called.
			if (!Disposed)
			{
				if (disposing)
				{
				}
				ReleaseResources();
				// Indicate that the instance has been disposed.
				Disposed = true;
			}
		}
		// Use C# destructor syntax for finalization code.
		// This destructor will run only if the Dispose method
		// does not get called.
		// It gives your base class the opportunity to finalize.
		// Do not provide destructors in types that are derived from this class.
		// Implement IDisposable.
		public void Dispose()
		{
			Dispose(true);
			// Suppressing finalization after an explicit Dispose keeps the finalizer from running
			// the release path again.
			GC.SuppressFinalize(this);
		}
		#endregion
		#region Cache
		/// <summary>
		/// Gives the entry a handle located at its FullName, whose identifier holds only the
		/// content size until MediaContentHandleForDataSourceLocation adds a hash. A second entry
		/// with the same FullName replaces the first in AllContentEntries.
		/// </summary>
		protected void RegisterContentEntry(ContentEntry newContentEntry)
		{
			newContentEntry.Handle = CreateDocumentsMediaContentHandle(newContentEntry.FullName);
			newContentEntry.Handle.SetContentIdentifier(new ContentIdentifier(newContentEntry.OriginalContentSize));
			AllContentEntries[newContentEntry.FullName] = newContentEntry;
		}
		#endregion
		/// <summary>
		/// Groups main entries by file name without extension. An extensionless entry in a group
		/// becomes its owner, and the entries with an extension move from main content into the
		/// owner's Attachments. Example: "manual" and "manual.pdf" leave only "manual" in main
		/// content, with "manual.pdf" as its attachment. Afterwards each remaining main entry turns
		/// some children into attachments.
		/// </summary>
		protected void ValidateChildsAndAttachments()
		{
			var proposedChildsAndAttachments = new Dictionary<string, KeyValuePair<ContentEntry, List<ContentEntry>>>();
			foreach (var entry in MainContentEntries.Values)
			{
				// Only the last extension is stripped: "manual.pdf" and "manual" both map to
				// "manual", while "a.b.pdf" maps to "a.b".
				var baseName = Path.GetFileNameWithoutExtension(entry.Name);
				bool nameHasExtension = entry.Name != baseName;
				KeyValuePair<ContentEntry, List<ContentEntry>> list;
				if (!proposedChildsAndAttachments.TryGetValue(baseName, out list))
				{
					list = new KeyValuePair<ContentEntry, List<ContentEntry>>(null, new List<ContentEntry>());
					proposedChildsAndAttachments[baseName] = list;
				}
				if (nameHasExtension)
				{
					list.Value.Add(entry);
				}
				else
				{
					// KeyValuePair is immutable, so the owner is set by storing a new pair around
					// the same list; if two extensionless entries share a name, the one enumerated
					// last becomes the owner.
					list = new KeyValuePair<ContentEntry, List<ContentEntry>>(entry, list.Value);
					proposedChildsAndAttachments[baseName] = list;
				}
			}
			foreach (var keyValuePair in proposedChildsAndAttachments.Values)
			{
				// Groups with no extensionless owner, or with nothing to attach, leave their
				// entries as main content.
				if (keyValuePair.Key == null || !keyValuePair.Value.Any())
					continue;

				foreach (var entry in keyValuePair.Value)
				{
					MainContentEntries.Remove(entry.Name);
					keyValuePair.Key.Attachments.Add(entry);
				}
			}

			foreach (var contentEntry in MainContentEntries.Values)
			{
				// This flag is false after RetrieveCreatorInfo, so unless it is set again later
				// only a child named lookup is moved into the attachments.
				if (ExpectsContentsTable)
				{
					contentEntry.AllChildsAsAttachment();
				}
				else
				{
					var phpChild = contentEntry.Childs.FirstOrDefault(childEntry => childEntry.Name.Equals("lookup".NlsNeutral()));
					if (phpChild != null)
						contentEntry.ChildAsAttachment(phpChild);
				}
			}
		}

		#region IReadContentProvider implementation

		/// <summary>
		/// Returns null for an unknown location or an entry with neither a zip entry nor a file. A
		/// non-null hash replaces the handle's identifier with size plus hash. The handle is the
		/// one stored on the entry, so the change shows in every later use of that handle.
		/// </summary>
		public MediaContentHandle MediaContentHandleForDataSourceLocation(string dataSourceLocation, string literalHash)
		{
			ContentEntry contentEntry;
			if (!MainContentEntries.TryGetValue(dataSourceLocation, out contentEntry))
				return null;
			if (!contentEntry.IsValid)
				return null;
			if (literalHash != null)
			{
				var id = new ContentIdentifier(contentEntry.OriginalContentSize, literalHash);
				contentEntry.Handle.SetContentIdentifier(id);
			}
			return contentEntry.Handle;
		}
		public MediaAccessor ConnectToMedium(MediaContentHandle mainHandle, MediaContentType mediaContentType)
		{
			// The medium is created before the null check, so a null handle still gives an
			// accessor, just with no children and no attachments.
			var medium = Medium.ForPrivateUseOn(mainHandle, mediaContentType);
			if (mainHandle == null)
				return new MediaAccessor(this, medium);

			foreach (var childHandle in GetChildHandles(mainHandle))
			{
				medium.Children.Add(new MediaContentChild(childHandle));
			}
			var attachmentHandles = GetAttachmentHandles(mainHandle);
			// A PDF medium takes its attachment under the PDFDocumentRule category and name only
			// when there is exactly one; with zero or two attachments nothing is attached and only
			// a debug line is written.
			if (mediaContentType == MediaContentType.PDF)
			{
				if (attachmentHandles.Count != 1)
					Debug.WriteLine("Attachment is missing for PDF medium: {0}".NlsNeutral(), mainHandle.ContentLocation);
				else
					medium.Attachments.Add(new MediaContentAttachment(PDFDocumentRule.AttachmentCategory,
						PDFDocumentRule.AttachmentName,
						attachmentHandles.First()));
			}

			return new MediaAccessor(this, medium);
		}
		/// <summary>
		/// Gives an empty collection when the handle's location is not registered; ToArray returns
		/// a copy, so callers cannot change the entry's lists through it.
		/// </summary>
		private IReadOnlyCollection<MediaContentHandle> GetChildHandles(MediaContentHandle parentHandle)
		{
			var answer = new List<MediaContentHandle>();
			var entry = GetContentEntry(parentHandle);
			if (entry != null)
				answer.AddRange(entry.Childs.Select(childEntry => childEntry.Handle));

			return answer.ToArray();
		}
		private IReadOnlyCollection<MediaContentHandle> GetAttachmentHandles(MediaContentHandle parentHandle)
		{
			var answer = new List<MediaContentHandle>();

			var entry = GetContentEntry(parentHandle);
			if (entry != null)
				answer.AddRange(entry.Attachments.Select(subEntry => subEntry.Handle));

			return answer.ToArray();
		}

		protected MediaContentHandle CreateDocumentsMediaContentHandle(string contentLocation)
		{
			var answer = new MediaContentHandle(MediaContentLocationType.DocumentsEntryRelativePath);
			answer.ContentLocation = contentLocation;
			return answer;
		}

		/// <summary>
		/// Looks up the handle's ContentLocation, which RegisterContentEntry set to the entry's
		/// FullName; unknown locations give null.
		/// </summary>
		protected ContentEntry GetContentEntry(MediaContentHandle handle)
		{
			AllContentEntries.TryGetValue(handle.ContentLocation, out var answer);
			return answer;
		}

		readonly MediaContentLocationType[] _SupportedLocationTypes = { MediaContentLocationType.DocumentsEntryRelativePath };

		MediaContentLocationType[] IContentProviderBase.SupportedLocationTypes => _SupportedLocationTypes;

		string IContentProviderBase.ContentBaseLocation => null;

		/// <summary>
		/// Provider members that this bundle cannot serve throw NotSupportedException; content is
		/// read through WithContentReadStreamDo or WithReadableFileDo.
		/// </summary>
		bool IContentProviderBase.ContentExists(MediaContentHandle mediaContentHandle)
		{
			throw new NotSupportedException();
		}

		public IContentReadAccess[] FindAllContents(ContentIdentifier contentId)
		{
			throw new NotSupportedException();
		}

		string IContentProviderBase.GetContentFilename(MediaContentHandle handle)
		{
			throw new NotSupportedException();
		}

		string IContentProviderBase.GetComponentName(MediaContentHandle handle)
		{
			// Stays null when no entry is registered under the handle's location.
			string answer = null;
			this.IfLocationTypeIsSupportedDoOtherwiseRaiseException(handle, () =>
			{
				ContentEntry entry;
				AllContentEntries.TryGetValue(handle.ContentLocation, out entry);
				if (entry != null)
					answer = entry.Name;
			});
			return answer;
		}

		public void SetContentIdentifier(IContentReadAccess accessor, ContentIdentifier contentIdentifier)
		{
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

		string IContentProviderBase.GetDiagnosticString(IContentAccessorBase contentAccessor)
		{
			return "Mobile Transfer - Unsupported content location".NlsNeutral();
		}

		/// <summary>
		/// Each call creates a new accessor bound to this provider; nothing is cached.
		/// </summary>
		public IContentReadAccess GetReadContentAccess(MediaContentHandle handle)
		{
			return new ReadContentAccessor(handle, this);
		}

		public void WithContentReadStreamDo(MediaContentHandle handle, Action<Stream> action)
		{
			this.IfLocationTypeIsSupportedDoOtherwiseRaiseException(handle, () =>
			{
				var entry = GetContentEntry(handle);
				// A missing entry and an entry whose OpenRead gives null, such as a folder file
				// that no longer exists, both end in SignalMissingArchiveEntry, which throws, so
				// action never receives null.
				var archiveEntryStream = entry != null ? entry.OpenRead() : null;
				if (archiveEntryStream == null)
					SignalMissingArchiveEntry(handle.ContentLocation);

				// The stream is disposed once action returns or throws, so action must not keep
				// it.
				using (archiveEntryStream)
				{
					action(archiveEntryStream);
				}
			});
		}

		Stream IReadContentProvider.GetContentReadStream(MediaContentHandle handle)
		{
			throw new NotSupportedException();
		}

		#region Content handling
		/// <summary>
		/// Flags combine: Main|Document is 0x41, DocumentChild 0x42 and DocumentAttachment 0x44.
		/// Model is 0x81, so a model entry also tests true for Main.
		/// </summary>
		[Flags]
		public enum ContentEntryType
		{
			Main = 0x01,
			Child = 0x02,
			Attachment = 0x04,

			DocumentChild = Child | Document,
			DocumentAttachment = Attachment | Document,

			Model = 0x80 | Main,

			Document = 0x40
		};

		/// <summary>
		/// Stands for one bundle file, backed either by a zip entry or by a file on disk, together
		/// with its child and attachment lists and its cached handle.
		/// </summary>
		public abstract class ContentEntry
		{
			public ContentEntryType Type;

			#region Abstract members

			public abstract string Name { get; }

			public abstract string FullFolderName { get; }

			public abstract string FullName { get; }

			public abstract long OriginalContentSize { get; }

			public abstract Stream OpenRead();

			#endregion

			#region Mutable data

			public SplittedZipEntry ZipEntry = null;
			public FileInfo FileInfo = null;

			#endregion
			#region Content associations

			public List<ContentEntry> Childs = new List<ContentEntry>();
			public List<ContentEntry> Attachments = new List<ContentEntry>();

			#endregion
			#region Cache

			public virtual MediaContentHandle Handle { get; set; }

			#endregion

			/// <summary>
			/// Checks only that a backing object is set, not that a folder file still exists;
			/// OpenRead covers that case by returning null.
			/// </summary>
			public virtual bool IsValid
			{
				get { return ZipEntry != null || FileInfo != null; }
			}
			#region Construction

			protected ContentEntry()
			{
			}
			/// <summary>
			/// Model entries get the Model type and main content gets Main|Document; attachments
			/// and children made from zip entries get the Document variants.
			/// </summary>
			public static ContentEntry NewForModel(SplittedZipEntry entry)
			{
				return new ZipBasedContentEntry(ContentEntryType.Model, entry);
			}

			public static ContentEntry NewForModel(FileInfo file, string basePath)
			{
				return new FolderBasedContentEntry(ContentEntryType.Model, file, basePath);
			}

			public static ContentEntry NewForMainContent(SplittedZipEntry entry)
			{
				return new ZipBasedContentEntry(ContentEntryType.Main | ContentEntryType.Document, entry);
			}

			public static ContentEntry NewForMainContent(FileInfo file, string basePath)
			{
				return new FolderBasedContentEntry(ContentEntryType.Main | ContentEntryType.Document, file, basePath);
			}

			public static ContentEntry NewForAttachment(SplittedZipEntry entry)
			{
				return new ZipBasedContentEntry(ContentEntryType.DocumentAttachment, entry);
			}

			/// <summary>
			/// The new child is not registered in AllContentEntries; RegisterContentEntry does that
			/// and also gives it the handle that GetChildHandles reads.
			/// </summary>
			public ContentEntry AddChild(SplittedZipEntry entry)
			{
				var childEntry = new ZipBasedContentEntry(ContentEntryType.DocumentChild, entry);
				AddChild(childEntry);
				return childEntry;
			}

			public void AddChild(ContentEntry subEntry)
			{
				Childs.Add(subEntry);
			}

			public ContentEntry AddAttachment(SplittedZipEntry entry)
			{
				var attachmentEntry = NewForAttachment(entry);
				Attachments.Add(attachmentEntry);
				return attachmentEntry;
			}

			#endregion
			#region Internals

			/// <summary>
			/// Only list membership changes; Type keeps its child flag. Remove has no effect when
			/// the entry is not a child, yet it is still added as an attachment.
			/// </summary>
			internal void ChildAsAttachment(ContentEntry attachmentEntry)
			{
				Childs.Remove(attachmentEntry);
				Attachments.Add(attachmentEntry);
			}

			internal void AllChildsAsAttachment()
			{
				Attachments.AddRange(Childs);
				Childs.Clear();
			}

			#endregion

		}
		public class FolderBasedContentEntry : ContentEntry
		{
			private string BasePath;
			public override string Name
			{
				get { return FileInfo != null ? FileInfo.Name : null; }
			}
			public override string FullFolderName
			{
				get { return FileInfo != null ? BasePathRelative(FileInfo.DirectoryName) : null; }
			}

			public override string FullName
			{
				get { return FileInfo != null ? BasePathRelative(FileInfo.FullName) : null; }
			}

			public override long OriginalContentSize
			{
				// Gives -1 when there is no file or the file no longer exists.
				get { return FileInfo != null && FileInfo.Exists ? FileInfo.Length : -1; }
			}

			public FolderBasedContentEntry(ContentEntryType type, FileInfo file, string basePath)
			{
				Type = type;
				FileInfo = file;
				BasePath = basePath;
			}

			public override Stream OpenRead()
			{
				return FileInfo != null && FileInfo.Exists ? FileInfo.OpenRead() : null;
			}

			private string BasePathRelative(string fullPath)
			{
				if (string.IsNullOrEmpty(fullPath) || string.IsNullOrEmpty(BasePath))
					return fullPath;
				// The cut assumes fullPath starts with BasePath plus a backslash. Example:
				// BasePath "C:\p" (length 4) gives start 5, so "C:\p\documents\a.pdf" becomes
				// "documents\a.pdf". A path no longer than that start, such as BasePath itself,
				// comes back unchanged.
				int startIndex = BasePath.Last().Equals('\\') ? BasePath.Length : BasePath.Length + 1;
				return startIndex >= fullPath.Length ? fullPath : fullPath.Substring(startIndex);
			}
		}

		public class ZipBasedContentEntry : ContentEntry
		{
			public override string Name
			{
				get { return ZipEntry != null ? ZipEntry.Name : null; }
			}
			public override string FullFolderName
			{
				get
				{
					if (ZipEntry == null)
						return null;

					// Always splits on '/': "documents/manual/lookup" gives three parts, and all
					// but the last are joined back into the folder name.
					var pathComponents = FullName.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).ToArray();
					return ZipBasedMobileTransferProject.PathAppend(pathComponents.Take(pathComponents.Length - 1).ToArray());
				}
			}
			public override string FullName
			{
				get { return ZipEntry != null ? ZipEntry.FullName : null; }
			}

			public override long OriginalContentSize
			{
				// Gives -1 when no zip entry is set.
				get { return ZipEntry != null ? ZipEntry.Length : -1; }
			}

			public ZipBasedContentEntry(ContentEntryType type, SplittedZipEntry entry)
			{
				Type = type;
				ZipEntry = entry;
			}

			public override Stream OpenRead()
			{
				return ZipEntry != null ? ZipEntry.Open() : null;
			}
		}
		#endregion

		#endregion
		#region Reporting

		/// <summary>
		/// Each Signal method throws MobileTransferProjectException and never returns; callers rely
		/// on this to stop after a failed check.
		/// </summary>
		protected void SignalFailedToOpenArchive(Exception origException)
		{
			var errorText = "failed to open transfer bundle archive file".NlsNeutral();
			throw new MobileTransferProjectException(errorText, origException);
		}

		protected void SignalDuplicateModelEntry()
		{
			var errorText = "duplicate model entry".NlsNeutral();
			throw new MobileTransferProjectException(errorText);
		}

		protected void SignalFailedToAccessModelDescription()
		{
			var errorText = "failed to reader model description from archive".NlsNeutral();
			throw new MobileTransferProjectException(errorText);
		}

		protected void SignalUnexpectedModelFormat()
		{
			var errorText = "unexpected model description format found in archive".NlsNeutral();
			throw new MobileTransferProjectException(errorText);
		}

		protected void SignalMissingArchiveEntry(string componentName)
		{
			var errorText = @"Archive entry ""{0}"" is missing".NlsNeutral().FormatWith(componentName);
			throw new MobileTransferProjectException(errorText);
		}
		#endregion

		/// <summary>
		/// Needs the model reader, so it fails before initialization and after Abort or Dispose.
		/// </summary>
		public void WithXmlModelRootElementDo(Action<SSDXElement> action)
		{
			Contract.RequiresNotNull(action, "action");
			action(XmlReader.RootElement);
		}

		/// <summary>
		/// Returns null when there is no valid model entry; subclasses may override it to supply
		/// the model another way.
		/// </summary>
		public virtual Stream GetModelStream()
		{
			if (ModelEntry == null || !ModelEntry.IsValid)
				return null;
			return ModelEntry.OpenRead();
		}
	}
}
