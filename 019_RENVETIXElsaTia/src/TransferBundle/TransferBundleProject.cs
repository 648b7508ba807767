using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive;
using RENVETIX.ElsaTia.Security;

namespace RENVETIX.ElsaTia.TransferBundle
{
	using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;
	/// <summary>
	/// Bundles the model xml file with specified medium content resources
	/// </summary>
	public class TransferBundleProject : IDisposable
	{
		/// <summary>
		/// Specification to be used
		/// </summary>
		public ProjectBundleSpecification Specification { get; }

		/// <summary>
		/// Info about the project
		/// </summary>
		public ProjectBundleInfo Info { get; private set; }

		/// <summary>
		/// The underlying archive file path
		/// </summary>
		public string ArchiveFilePathName => ArchiveContentProvider?.ArchiveFilePathName;

		/// <summary>
		/// The product
		/// </summary>
		public RENVETIX.ElsaTia.Model.Product.ProductInfo ProductInfo => Info?.ProductInfo;

		/// <summary>
		/// The password
		/// </summary>
		public PasswordInfo PasswordInfo => Info?.PasswordInfo;

		private Logger Log = LogManager.GetCurrentClassLogger();

		private bool Aborted = false;

		private RENVETIXXmlReader XmlReader;

		private bool Disposed = false;

		/// <summary>
		/// Initializes an instance of the class with specified <see cref="ArchiveContentProvider"/>
		/// </summary>
		private TransferBundleProject(ArchiveContentProvider contentProvider)
		{
			Specification = new RENVETIXProjectBundleSpecification();
			ArchiveContentProvider = contentProvider;

			// The result is ignored here; callers see a failed open through Integrity and IsValid.
			ValidateContentProvider();
		}

		/// <summary>
		/// Initializes an instance of the class using specified file name to create an archive based content provider
		/// for reading.
		/// </summary>
		public TransferBundleProject(string fileName)
			: this(new ZipBasedArchiveContentProvider(fileName, true))
		{
			InitializeForReading();
		}

		/// <summary>
		/// For importing a project.
		/// </summary>
		/// <returns></returns>
		public static TransferBundleProject ForImportFromFolder(string folderPath)
		{
			var project = new TransferBundleProject(new FileSystemBasedArchiveContentProvider(folderPath, true));
			project.InitializeForReading();
			return project;
		}

		private void InitializeForReading()
		{
			if (!InitializeModelXMLReader())
			{
				return;
			}

			// RetrieveInfos must run first because the attachment rules below read Info; the
			// content validator is created last, once Info and the entries are settled. If the
			// reader fails to initialize, Info and ContentValidator stay null.
			RetrieveInfos();
			ValidateChildsAndAttachments();
			ContentValidator = new TransferBundleContentValidator(this);
		}

		/// <summary>
		/// Initializes an instance of the class using specified file name to create an archive based content provider
		/// for writing.
		/// </summary>
		public TransferBundleProject(ProjectBundleInfo projectBundleInfo, ArchiveContentProvider contentProvider)
			: this(contentProvider)
		{
			Info = projectBundleInfo;
			// If the archive could not be opened, no model entry is created for writing.
			if (!IsValid)
			{
				return;
			}

			ArchiveContentProvider.InitializeNewModelEntry();
		}

		private bool InitializeModelXMLReader()
		{
			var modelStream = GetModelStream();
			// Integrity is checked before the null stream, because a failed archive open also
			// yields a null stream and must keep its own integrity value rather than become
			// NoAtlastiArchive.
			if (Integrity != BundleIntegrity.Ok)
			{
				return false;
			}

			if (modelStream == null)
			{
				Integrity = BundleIntegrity.NoAtlastiArchive;
				return false;
			}

			try
			{
				// retain XML element tree in memory to avoid hitting the zip archive each time we need something
				XmlReader = new RENVETIXXmlReader(modelStream, false);
			}
			catch (System.Xml.XmlException)
			{
				// The reader takes over the stream only on success, so on a parse failure the
				// stream must be disposed here.
				modelStream.Dispose();
				Integrity = BundleIntegrity.CorruptModel;
				return false;
			}

			return true;
		}

		/// <summary>
		/// Releases model xml stream
		/// </summary>
		private void ReleaseModelXMLReader()
		{
			if (XmlReader == null)
			{
				return;
			}

			// The field is cleared before disposing, so a later Abort or Dispose finds null and
			// does nothing.
			var xmlReader = XmlReader;
			XmlReader = null;

			// this should also release the modelStream
			xmlReader.Dispose();
		}

		private void RetrieveInfos()
		{
			var bundleIntegrity = Integrity;
			// A property cannot be passed by ref, so the integrity goes through a local and
			// GetInfo may lower it.
			Info = Specification.GetInfo(XmlReader, ref bundleIntegrity, null);
		    Integrity = bundleIntegrity;
		}

	    public bool IsDocumentContentExcluded(Document document)
	    {
	       // Info must already be set; without an exclusion handler no content counts as excluded.
	       return Info.ExcludedContentHandler?.IsDocumentContentExcluded(document) ?? false;
	    }

        /// <summary>
        /// Sets the controller into abort mode
        /// </summary>
        public void Abort()
		{
			// The flag must be set before ReleaseResources so the consolidation receives true.
			Aborted = true;
			ReleaseResources();
		}

		/// <summary>
		/// Releases all resources. Should be called after succesfull work to consolidate the archive.
		/// </summary>
		public void ConsolidateAfterWorkHasBeenDone()
		{
			// This resets a flag left by an earlier Abort, so a successful run is not consolidated
			// as aborted.
			Aborted = false;
			ReleaseResources();
		}

		private void ReleaseModelReaderAndArchive()
		{
			ReleaseModelXMLReader();
			ReleaseArchive();
		}

		private void ReleaseResources()
		{
			ReleaseModelReaderAndArchive();

			// Consolidation runs only after the reader and the archive have been released.
			ArchiveContentProvider.ConsolidateArchive(Aborted);
		}

		~TransferBundleProject()
		{
			Dispose(false);
		}

		private void Dispose(bool disposing)
		{
			// Disposing only releases the reader and the archive and never consolidates; the flag
			// makes repeated calls do nothing.
			if (!Disposed)
			{
				if (disposing)
				{
					ReleaseModelReaderAndArchive();
				}
				Disposed = true;
			}
		}

		/// <summary>
		/// Releases all resources
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#region Content Operations

		public ArchiveContentProvider ArchiveContentProvider { get; private set; }

		/// <summary>
		/// Check for validity of content provider
		/// </summary>
		/// <returns></returns>
		private bool ValidateContentProvider()
		{
			if (ArchiveContentProvider == null || !IsValid)
			{
				return false;
			}

			// Once integrity is not Ok the open is never retried, because the check above returns
			// early.
			if (!ArchiveContentProvider.OpenArchive())
			{
				Integrity = BundleIntegrity.InvalidArchive;
			}
			return IsValid;
		}


		public bool OpenArchive() => ValidateContentProvider();


		/// <summary>
		/// Release the archive
		/// </summary>
		private void ReleaseArchive()
		{
			ArchiveContentProvider.ReleaseArchive();
		}

		public MediaContentHandle MediaContentHandleForDataSourceLocation(string dataSourceLocation, string literalHash)
		{
			var entry = ArchiveContentProvider.ContentMapper.GetMainContentEntryByLocation(dataSourceLocation);
			if (entry == null)
			{
				return null;
			}

			if (entry.ContentElement == null || !entry.ContentElement.IsValid)
			{
				return null;
			}

			// A null hash leaves the handle's current identifier untouched; otherwise the length
			// comes from the archive entry and the hash from the caller.
			if (literalHash != null)
			{
				var contentIdentifier = new ContentIdentifier(entry.ContentElement.Length, literalHash);
				entry.Handle.SetContentIdentifier(contentIdentifier);
			}

			return entry.Handle;
		}

		public MediaContentHandle MediaContentHandleForDataSourceLocation(string dataSourceLocation, ContentIdentifier contentIdentifier)
		{
			var entry = ArchiveContentProvider.ContentMapper.GetMainContentEntryByLocation(dataSourceLocation);
			if (entry?.ContentElement == null || !entry.ContentElement.IsValid)
			{
				return null;
			}

			CheckAndApplyContentIdentifierFor(entry, contentIdentifier);

			return entry.Handle;
		}

		private void CheckAndApplyContentIdentifierFor(SemanticArchiveContentEntry contentEntry, ContentIdentifier contentIdentifier)
		{
			var contentElement = contentEntry.ContentElement;
			if (contentElement == null)
			{
				return;
			}

			// A size mismatch means the given hash cannot be trusted, so size and hash are both
			// recomputed from the stored content. For example, an identifier with size 1000 on an
			// entry of length 1024 triggers a full read of the entry.
			if (contentElement.Length != contentIdentifier.Size)
			{
				contentIdentifier = RetrieveContentIdentifierFromContent(contentEntry);
			}

			contentEntry.Handle.SetContentIdentifier(contentIdentifier);
		}

		// for the case that the size information in the handle (and on the model page) is wrong we retrieve the ContentIdentifier from the content
		private ContentIdentifier RetrieveContentIdentifierFromContent(SemanticArchiveContentEntry contentEntry)
		{
			using (var stream = contentEntry.ContentElement.Open())
			{
				// The size starts at -1 and is filled in by ComputeHashAndSize through the ref
				// argument.
				long computedSize = -1;
				var computedHash = PartialMD5.ComputeHashAndSize(stream, out computedSize);
				return new ContentIdentifier(computedSize, computedHash);
			}
		}

		public MediaContentHandle MediaContentAttachmentHandleFor(MediaContentHandle mainHandle, string attachmentName, ContentIdentifier contentIdentifier)
		{
			var mainEntry = GetContentEntry(mainHandle);
			if (mainEntry == null)
			{
				throw new InvalidDataException("Main entry not found".NlsNeutral());
			}

            // Check if attachment was already added
            var attachmentEntry = ArchiveContentProvider.GetExistingEntryForAttachmentNamed(mainEntry, attachmentName);
            // An attachment already stored under the main entry is linked to it once, so repeated
            // calls add no duplicates.
            if (attachmentEntry != null) {
                if (!mainEntry.Attachments.Contains(attachmentEntry))
                {
                    mainEntry.Attachments.Add(attachmentEntry);
                }
            }
            else {
                // An attachment found by name and identifier is returned without being added to
                // the main entry's Attachments.
                attachmentEntry = ArchiveContentProvider.FindExistingEntryForAttachmentNamed(attachmentName, contentIdentifier);
            }

            // Both lookups failing means the bundle lacks the attachment, which is reported as
            // invalid data.
            if (attachmentEntry == null)
			{
				throw new InvalidDataException("Attachment entry not found".NlsNeutral());
			}

			CheckAndApplyContentIdentifierFor(attachmentEntry, contentIdentifier);

			return attachmentEntry.Handle;
		}

		public MediaContentHandle MediaContentChildHandleFor(MediaContentHandle mainHandle, string relativeLocation, ContentIdentifier contentIdentifier)
		{
			var childEntry = ArchiveContentProvider.GetExistingEntryForChildLocation(relativeLocation);
			if (childEntry == null)
			{
				throw new InvalidDataException("Child entry not found".NlsNeutral());
			}

			// The child identifier is applied before the main entry lookup, so it stays set on the
			// child handle even when the missing main entry then throws.
			CheckAndApplyContentIdentifierFor(childEntry, contentIdentifier);

			var mainEntry = GetContentEntry(mainHandle);
			if (mainEntry == null)
			{
				throw new InvalidDataException("Main entry not found".NlsNeutral());
			}

			// Repeated calls for the same child must not add it twice.
			if (!mainEntry.Childs.Contains(childEntry))
			{
				mainEntry.AddChild(childEntry);
			}

			return childEntry.Handle;
		}

		public MediaAccessor ConnectToMedium(MediaContentHandle mainHandle, IEnumerable<MediaContentHandle> childHandles, IEnumerable<KeyValuePair<MediaContentHandle, MediaAttachmentDescriptor>> attachmentDescriptions, MediaContentType mediaContentType = MediaContentType.Unknown)
		{
			var medium = Medium.ForPrivateUseOn(mainHandle, mediaContentType);

			foreach (var childHandle in childHandles)
			{
				medium.Children.Add(new MediaContentChild(childHandle));
			}

			foreach (var attachmentDescription in attachmentDescriptions)
			{
				medium.Attachments.Add(new MediaContentAttachment(attachmentDescription.Value, attachmentDescription.Key));
			}

			return new MediaAccessor(ArchiveContentProvider, medium);
		}

		public MediaAccessor ConnectToMedium(MediaContentHandle mainHandle, MediaContentType mediaContentType)
		{
			var medium = Medium.ForPrivateUseOn(mainHandle, mediaContentType);

			// A null main handle gives a medium with no children or attachments.
			if (mainHandle == null)
			{
				return new MediaAccessor(ArchiveContentProvider, medium);
			}

			foreach (var childHandle in GetChildHandles(mainHandle))
			{
				medium.Children.Add(new MediaContentChild(childHandle));
			}

			var attachmentHandles = GetAttachmentHandles(mainHandle);

			if (mediaContentType == MediaContentType.Pdf)
			{
				// A PDF medium gets its attachment only when exactly one exists; in every other
				// case the medium has none and a warning is logged. Attachments of other media
				// types are never attached here.
				if (attachmentHandles.Count != 1)
				{
					Log.Warn(string.Format("Unexpected number of attachments for PDF medium: {0}".NlsNeutral(), mainHandle.ContentLocation));
				}
				else
				{
					medium.Attachments.Add(new MediaContentAttachment(PDFDocumentRule.AttachmentCategory, PDFDocumentRule.AttachmentName, attachmentHandles.First()));
				}
			}

			return new MediaAccessor(ArchiveContentProvider, medium);
		}

		private IReadOnlyCollection<MediaContentHandle> GetChildHandles(MediaContentHandle parentHandle)
		{
			var handles = new List<MediaContentHandle>();
			var parentEntry = GetContentEntry(parentHandle);
			if (parentEntry != null)
			{
				// The handles are copied into a new array; an unknown parent handle yields an
				// empty collection.
				handles.AddRange(parentEntry.Childs.Select((childEntry) => childEntry.Handle));
			}

			return handles.ToArray();
		}

		private IReadOnlyCollection<MediaContentHandle> GetAttachmentHandles(MediaContentHandle parentHandle)
		{
			var handles = new List<MediaContentHandle>();
			var parentEntry = GetContentEntry(parentHandle);
			if (parentEntry != null)
			{
				handles.AddRange(parentEntry.Attachments.Select((subEntry) => subEntry.Handle));
			}

			return handles.ToArray();
		}

		private SemanticArchiveContentEntry GetContentEntry(MediaContentHandle handle)
		{
			return ArchiveContentProvider.ContentMapper.GetContentEntry(handle);
		}

		/// <summary>
		/// False when the provider, the mapper or the list is null, or when the list is empty.
		/// </summary>
		public bool HasSeparateWordLists => ArchiveContentProvider?.ContentMapper?.PublicWordListEntries?.Any() == true;

		/// <summary>
		/// Arrange the main content and it childs to content and attachments if right conditions exists.
		/// </summary>
		private void ValidateChildsAndAttachments()
		{
			foreach (var entry in ArchiveContentProvider.ContentMapper.PublicMainContentEntries)
			{
				// With a contents table every child becomes an attachment; without one only the
				// first child named exactly "lookup" is moved.
				if (Info.ExpectsContentsTable)
				{
					// all childs are interpreted as attachments
					entry.AllChildsAsAttachment();
				}
				else
				{
					// special support for foreign projects that were created without the correct atlasti metadata
					// -> check childs for the attachment with default zip entry name
					var attachmentEntry = entry.Childs.FirstOrDefault((childEntry) => childEntry.Name.Equals("lookup".NlsNeutral()));
					if (attachmentEntry != null)
					{
						entry.ChildAsAttachment(attachmentEntry);
					}
				}
			}
		}

		public SemanticArchiveContentEntry AddContent(MediaAccessor mediaAccessor, bool excludeContent)
		{
			var baseEntry = ArchiveContentProvider.AddMainContent(mediaAccessor, excludeContent);

			// add it's attachment if supported
			if (mediaAccessor.Medium.MediaType == MediaContentType.Pdf)
			{
				var supportedAttachments = GetExportableAttachments(mediaAccessor.Medium);

				mediaAccessor.WithAccessToAllAttachmentsDoWhile((attachmentAccessor, attachment) =>
				{
					if (attachment.Category == MediaContentAttachmentCategoy.DisplayableDocument && supportedAttachments.Contains(attachment))
					{
						var attachmentName = GetAttachmentEntryName(attachment);
						ArchiveContentProvider.AddAttachmentContent(baseEntry, attachmentName, attachmentAccessor);
					}

					return true;
				});
			}

			// add childs if there are any
			mediaAccessor.WithAccessToAllChildrenDoWhile((childAccessor) =>
			{
				ArchiveContentProvider.AddSubContent(baseEntry, childAccessor);
				return true;
			});

			return baseEntry;
		}

		internal static IReadOnlyCollection<MediaContentAttachment> GetExportableAttachments(Medium medium)
		{
			if (medium == null || medium.MediaType != MediaContentType.Pdf)
			{
				return Array.Empty<MediaContentAttachment>();
			}

			List<MediaContentAttachment> validAttachments = new List<MediaContentAttachment>(medium.Attachments.Where(at => at.Category == MediaContentAttachmentCategoy.DisplayableDocument));
			// Zero or one attachment needs no consistency check.
			if (validAttachments.Count <= 1)
			{
				return validAttachments;
			}

			// verify that the attachments (if more than one) all are equal, if not -> internal error
			ContentIdentifier? contentIdentifier = null;
			// The first valid identifier becomes the reference and every later attachment must
			// match it, while handles without a valid identifier match only while no reference
			// exists yet. For example, null, A, A passes, but A, null throws.
			foreach (var attachment in validAttachments)
			{
				ContentIdentifier? attachmentContentId = null;
				if (attachment.Handle?.HasValidContentIdentifier() == true)
				{
					attachmentContentId = attachment.Handle.GetContentIdentifier();
				}

				if (attachmentContentId != null && contentIdentifier == null)
				{
					contentIdentifier = attachmentContentId;
				}

				if (attachmentContentId == contentIdentifier)
				{
					continue;
				}

				throw new InvalidDataException("unexpected attachment".NlsNeutral());
			}

			// Only the first attachment is exported, which may be one without a valid identifier
			// if it came before the reference.
			return validAttachments.Take(1).ToArray();
		}

		public string GetAttachmentEntryName(MediaContentAttachment attachment)
		{
			var contentIdentifier = attachment.Handle.GetContentIdentifier();
			// to be independent of the case: the extension must be lower case
			// -> set us upper case
			var hashString = contentIdentifier.GetHashString().ToUpper();

			return string.Format("a_{0}_{1}".NlsNeutral(), hashString, contentIdentifier.Size);
		}

		/// <summary>
		/// Calls the <paramref name="action"/> with every found wordlist file and its
		/// <see cref="SSDXElement"/> root element.
		/// </summary>
		/// <param name="action">The action to perform for the root element.</param>
		/// <remarks>
		/// The wordlist xml are by default not part of the model xml, but co-exist alongside within the project bundle as
		/// separate entries. They must be treated distinctly for import since their processing order is limited.
		/// This method is a helper for consumers to do the work in two steps rather than in one.
		/// <seealso cref="ArchiveContentMapper.IsPublicWordListFile"/>
		/// </remarks>
		public void WithXmlWordlistRootElementsDo(Action<SSDXElement, int, int> action)
		{
			Contract.RequiresNotNull(action, "action");

			// The count is taken once, and the index passed to the action runs from 1 up to that
			// count.
			var count = ArchiveContentProvider.ContentMapper.PublicWordListEntries.Count;
			var wordList = 0;

			foreach (var entry in ArchiveContentProvider.ContentMapper.PublicWordListEntries)
			{
				wordList++;

				using (var xmlStream = entry.Open())
				{
					using (var xmlReader = new RENVETIXXmlReader(xmlStream, false))
					{
						// The reader and its stream are disposed as soon as the action returns, so
						// the work on the root element belongs inside the action.
						action(xmlReader.RootElement, wordList, count);
					}
				}
			}
		}

		public string LocationFor(SemanticArchiveContentEntry entry)
		{
			// Child and attachment entries are located by entry name, main entries by folder name.
			if (entry.Type.HasFlag(ContentEntryType.Child) || entry.Type.HasFlag(ContentEntryType.Attachment))
			{
				return entry.Name;
			}

			return entry.FolderName;
		}

		public bool SupportsMediaAttachmentsOfType(MediaContentType mediaType)
		{
			// Only PDF media carry attachments in a bundle.
			return mediaType == MediaContentType.Pdf;
		}

		/// <summary>
		/// Helper to get the integer value of an element as guaranteed attribute from the model.
		/// </summary>
		/// <param name="element">The element holding the required attribute.</param>
		/// <param name="attributeName">The attribute name.</param>
		/// <returns>The non null integer value.</returns>
		/// <exception cref="TransferBundleProjectException">
		/// In case the required attribute is missing or not parsable.
		/// </exception>
		public static int GetIntAttributeWithExceptionIfAbsent(SSDXElement element, string attributeName)
		{
			int? value = element.GetIntegerAttributeNamed(attributeName);
			// No default is substituted; a missing value always throws.
			if (!value.HasValue)
			{
				throw new TransferBundleProjectException(string.Format("Required attribute {0} is absent".NlsNeutral(), attributeName));
			}

			return value.Value;
		}

		/// <summary>
		/// Helper to get the floating point value of an element as guaranteed attribute from the model.
		/// </summary>
		/// <param name="element">The element holding the required attribute.</param>
		/// <param name="attributeName">The attribute name.</param>
		/// <returns>The non null floating point value.</returns>
		/// <exception cref="TransferBundleProjectException">
		/// In case the required attribute is missing or not parsable.
		/// </exception>
		public static float GetFloatAttributeWithExceptionIfAbsent(SSDXElement element, string attributeName)
		{
			float? value = element.GetFloatAttributeNamed(attributeName);
			// No default is substituted; a missing value always throws.
			if (!value.HasValue)
			{
				throw new TransferBundleProjectException(string.Format("Required attribute {0} is absent".NlsNeutral(), attributeName));
			}

			return value.Value;
		}

		#endregion

		#region Consistency checks

		/// <summary>
		/// Returns the current <see cref="BundleIntegrity"/>.
		/// </summary>
		public BundleIntegrity Integrity { get; private set; }

		/// <summary>
		/// A bundle is only valid if its integrity is in the expected <see cref="BundleIntegrity.Ok" /> state.
		/// </summary>
		public bool IsValid => Integrity == BundleIntegrity.Ok;

		/// <summary>
		/// Retrieve the <see cref="TransferBundleContentValidator"/>.
		/// </summary>
		public TransferBundleContentValidator ContentValidator { get; private set; }


		#region Version specifics

		/// <summary>
		/// Set the <see cref="BundleIntegrity"/> to <see cref="BundleIntegrity.IncompatibleVersion"/>
		/// </summary>
		public void SetIntegrityToUnsupprtedVersion()
		{
			Integrity = BundleIntegrity.IncompatibleVersion;
		}

		#endregion

		#endregion

		#region Model

		private SemanticArchiveContentEntry ModelEntry => ArchiveContentProvider?.ContentMapper?.ModelEntry;

		/// <summary>
		/// Opens the archive and returns a stream of the model xml, or null if it is not available.
		/// </summary>
		public Stream GetModelStream()
		{
			if (!OpenArchive())
			{
				return null;
			}

			// The caller owns the returned stream and must dispose it.
			if (ModelEntry == null || ModelEntry.ContentElement == null || !ModelEntry.ContentElement.IsValid)
			{
				return null;
			}

			return ModelEntry.ContentElement.Open();
		}

		/// <summary>
		/// Calls the <paramref name="action"/> with the root element of the model xml.
		/// </summary>
		public void WithXmlModelRootElementDo(Action<SSDXElement> action)
		{
			Contract.RequiresNotNull(action, "action");

			// XmlReader is null when reading failed to initialize or after Abort,
			// ConsolidateAfterWorkHasBeenDone or Dispose.
			action(XmlReader.RootElement);
		}

		#endregion

		/// <summary>
		/// Contains different kinds of content.
		/// </summary>
		[Flags]
		public enum ContentEntryType
		{
			/// <summary>
			/// The model xml
			/// </summary>
			Model = 1 << 7 | Main,

			/// <summary>
			/// The main content (image, audio, video, project)
			/// </summary>
			Document = 1 << 6,

			/// <summary>
			/// The main content (image, audio, video, project)
			/// </summary>
			Main = 1 << 0,

			/// <summary>
			/// A content belonging to main (not addressable via a model resource)
			/// </summary>
			Child = 1 << 1,

			/// <summary>
			/// An additional content belonging to main content (not addressable via a model resource)
			/// </summary>
			Attachment = 1 << 2,

			/// <summary>
			/// A content belonging to the document (not addressable via a model resource)
			/// </summary>
			DocumentChild = Document | Child,

			/// <summary>
			/// An additional content belonging to document content (not addressable via a model resource)
			/// </summary>
			DocumentAttachment = Document | Attachment
		}

		/// <summary>
		/// A semantic object that represents zip archive content entry.
		/// </summary>
		public class SemanticArchiveContentEntry
		{
			public ContentEntryType Type;

			public ArchiveContentElement ContentElement;

			/// <summary>Returns the archive name /entry name of the content</summary>
			public string Name => ContentElement?.Name;

			/// <summary>Returns the single name folder name which may be scrambled according the rules</summary>
			public string FolderName => ContentElement?.FolderName;

			/// <summary>Returns the full folder name with relative location to bundle specification folder name</summary>
			public string FullFolderName => ContentElement?.FullFolderName;

			/// <summary>Returns the media content handle</summary>
			public virtual MediaContentHandle Handle { get; set; }

			/// <summary>
			/// Optional flag, indicating whether the main content (its data) was excluded from export.
			/// </summary>
			public bool ContentIsExcluded { get; set; }

			/// <summary>
			/// Child contents that should be addressable via a resource.
			/// E.g. image tiles.
			/// </summary>
			public List<SemanticArchiveContentEntry> Childs = new List<SemanticArchiveContentEntry>();

			/// <summary>
			/// Additional content that logically does not belong to the main but which it related, such as
			/// a PDF main content may have a PDF attachment that is also addressable via a resource.
			/// </summary>
			public List<SemanticArchiveContentEntry> Attachments = new List<SemanticArchiveContentEntry>();

			public SemanticArchiveContentEntry(ContentEntryType type, ArchiveContentElement contentElement)
			{
				Type = type;
				this.ContentElement = contentElement;
			}

			/// <summary>Returns a new semantic entry with model type.</summary>
			public static SemanticArchiveContentEntry NewForModel(ArchiveContentElement contentElement)
			{
				return new SemanticArchiveContentEntry(ContentEntryType.Model, contentElement);
			}

			/// <summary>Returns a new semantic entry with main type.</summary>
			public static SemanticArchiveContentEntry NewForMainContent(ArchiveContentElement contentElement)
			{
				// Main content entries carry both the Main and the Document flags.
				return new SemanticArchiveContentEntry(ContentEntryType.Main | ContentEntryType.Document, contentElement);
			}

			/// <summary>Returns a new semantic entry with attachment type.</summary>
			public static SemanticArchiveContentEntry NewForAttachment(ArchiveContentElement contentElement)
			{
				return new SemanticArchiveContentEntry(ContentEntryType.DocumentAttachment, contentElement);
			}

			/// <summary>Returns a new semantic entry with child type and adds it to childs of the current.</summary>
			public SemanticArchiveContentEntry AddChild(ArchiveContentElement contentElement)
			{
				// The new child is typed as a document child.
				SemanticArchiveContentEntry semanticEntry = new SemanticArchiveContentEntry(ContentEntryType.DocumentChild, contentElement);
				AddChild(semanticEntry);
				return semanticEntry;
			}

			public void AddChild(SemanticArchiveContentEntry subEntry)
			{
				this.Childs.Add(subEntry);
			}

			internal bool AlreadyContainsAttachment(ArchiveContentElement contentElement)
			{
				// Duplicates are detected by archive location, not by object identity.
				return Attachments.Any(att => att.ContentElement.HasSameArchiveLocationAs(contentElement));
			}

			/// <summary>
			/// Returns a new semantic entry with attachment type and adds it to attachments of the current.
			/// </summary>
			public SemanticArchiveContentEntry AddAttachment(ArchiveContentElement contentElement)
			{
				SemanticArchiveContentEntry semanticEntry = NewForAttachment(contentElement);
				this.Attachments.Add(semanticEntry);
				return semanticEntry;
			}

			/// <summary>
			/// Removes the child and adds it as attachment.
			/// </summary>
			/// <param name="attachmentEntry"></param>
			internal void ChildAsAttachment(SemanticArchiveContentEntry attachmentEntry)
			{
				// The entry is added as an attachment even if it was not a child.
				this.Childs.Remove(attachmentEntry);
				this.Attachments.Add(attachmentEntry);
			}

			internal void AllChildsAsAttachment()
			{
				// The children are copied before the list is cleared; in the opposite order no
				// attachments would be added.
				this.Attachments.AddRange(this.Childs);
				this.Childs.Clear();
			}
		}
	}
}
