/*
 * Imports a transfer bundle into a new project by walking the XML model root section by section
 * and sending each named section to a Process method. Each Process method reads SSDXElement
 * attributes and hands them to TransferBundleProjectBuilder. The sections depend on one another
 * through shared dictionaries (ContentEntries, MediaEntries, DataSourceEntries, QueryTermElements)
 * and through deferred work. Comments that need contents wait in PendingContentActions,
 * project-level steps wait in OnMediaContentProcessedActions, and query terms and network-view
 * nodes are resolved only in ConsolidateProject, after every section has been read. ProcessProject
 * is the entry point: it checks the version, runs ProcessModel, converts pending text locations,
 * consolidates the project, and drops the project session on cancel or failure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

using RENVETIX.ElsaTia.Common;

using Async = RENVETIX.ElsaTia.Common.Async;
using CoreModel = RENVETIX.ElsaTia.Model.CoreModel;
using DocumentModel = RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using GSTModel = RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using Legacy = RENVETIX.ElsaTia.Legacy;
using QuotationLocation = RENVETIX.ElsaTia.Model.QuotationLocation;
using MediaModel = RENVETIX.ElsaTia.Model.MediaModel;
using ProjectImport = RENVETIX.ElsaTia.ProjectImport;
using Query = RENVETIX.ElsaTia.Model.Query;
using Security = RENVETIX.ElsaTia.Security;
using UiStrings = RENVETIX.ElsaTia.TransferBundle.Migration.I18N.UiStrings;
using PDFRule = RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF.PDFDocumentRule;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import.ModelProcessing;

namespace RENVETIX.ElsaTia.TransferBundle
{
	public partial class TransferBundleProjectProcessor
	{
		/// <summary>
		/// One stored piece of bundle content, identified by its location inside the bundle plus a
		/// ContentIdentifier built from the declared size and hash; main contents, sub contents and
		/// attachments all use it.
		/// </summary>
		public class ContentEntry
		{
			public readonly string Location;
			public readonly MediaModel.ContentIdentifier ContentIdentifier;

			/// <summary>
			/// The protected constructor lets subclasses pass an identifier they already have,
			/// while the public one below builds the identifier from size and hash.
			/// </summary>
			protected ContentEntry(string location, MediaModel.ContentIdentifier contentIdentifier)
			{
				this.Location = location;
				this.ContentIdentifier = contentIdentifier;
			}

			public ContentEntry(string location, long size, byte[] hash) : this(location, new MediaModel.ContentIdentifier(size, hash)) { }
		}

		/// <summary>
		/// A content element of the contents section together with its sub contents and
		/// attachments. SourceMediaAccessor is assigned at the end of ProcessContentsSection.
		/// TargetMediaAccessor stays null until the content has been migrated into the project;
		/// ValidateDocumentMedium returns a non-null target's medium directly, so a content is
		/// migrated only once.
		/// </summary>
		public class MainContentEntry : ContentEntry
		{
			public MediaModel.MediaAccessor SourceMediaAccessor;
			public MediaModel.MediaAccessor TargetMediaAccessor;

			/// <summary>
			/// The initializer value is always overwritten by the only constructor; None is what
			/// TranslateMediaType yields for an absent type attribute, and ProcessContentsSection
			/// accepts None unless the bundle expects types on contents.
			/// </summary>
			public readonly MediaModel.MediaContentType Type = MediaModel.MediaContentType.None;
			public readonly List<ContentEntry> Children = new List<ContentEntry>();
			public readonly List<AttachmentContentEntry> Attachments = new List<AttachmentContentEntry>();

			public MainContentEntry(string location, MediaModel.MediaContentType type, long size, byte[] hash) : base(location, size, hash)
			{
				this.Type = type;
			}
		}

		/// <summary>
		/// Attachment of a main content whose descriptor is derived from the textual attachment
		/// type when the entry is constructed.
		/// </summary>
		public class AttachmentContentEntry : ContentEntry
		{
			public readonly MediaModel.MediaAttachmentDescriptor AttachmentDescriptor;

			public AttachmentContentEntry(string location, long size, byte[] hash, string type) : base(location, size, hash)
			{
				this.AttachmentDescriptor = TranslateType(type);
			}

			/// <summary>
			/// Only the exact string "pdfLookup" maps to the PDF rule's attachment descriptor; any
			/// other string gets a descriptor with category None and a null second argument. A null
			/// type would fail on Equals, which is why ProcessContentsSection rejects attachments
			/// without a type before constructing one.
			/// </summary>
			private static MediaModel.MediaAttachmentDescriptor TranslateType(string type)
			{
				if (!type.Equals("pdfLookup".NlsNeutral()))
					return new MediaModel.MediaAttachmentDescriptor(MediaModel.MediaContentAttachmentCategoy.None, null);
				else
					return PDFRule.AttachmentDescriptor;
			}
		}

		/// <summary>
		/// Entry of the media section that binds a medium id to its main content; PredecessorEntry
		/// and TransformationLocation are filled later by ProcessMediaLinksSection.
		/// </summary>
		public class MediaEntry
		{
			/// <summary>
			/// Delegates to the main content, so several media entries that name the same content
			/// share a single source accessor.
			/// </summary>
			public MediaModel.MediaAccessor SourceMediaAccessor => this.MainContentEntry.SourceMediaAccessor;

			public MainContentEntry MainContentEntry;
			public MediaEntry PredecessorEntry;
			public string TransformationLocation;

			public bool WasLinked
			{
				get;
			}

			public MediaEntry(MainContentEntry contentEntry, string name, string fileExtension, MediaModel.MediaContentType type, Guid? guid, bool wasLinked)
			{
				this.MainContentEntry = contentEntry;
				this.WasLinked = wasLinked;

				// Only a medium whose type is still None gets the name, extension, type and guid.
				// When two media entries share one content, the first one sets these values and
				// the second leaves them as they are.
				if (this.SourceMediaAccessor.Medium.MediaType != MediaModel.MediaContentType.None) return;

				this.SourceMediaAccessor.UpdateMedium(name, fileExtension, type, guid);
			}
		}

		/// <summary>
		/// Link data buffered by ProcessLinksSection so that all links can be added afterwards in
		/// batches, either through the builder one by one or through the bulk path.
		/// </summary>
		private class LinkElement
		{
			public CoreModel.RelationCategory Category;
			public string RelationId;
			public string SourceId;
			public string TargetId;
			public ProjectImport.ProjectImportEntityProperties EntityProperties;
			public IReadOnlyCollection<SSDXElement> CommentElements;

			public LinkElement(CoreModel.RelationCategory cat, string id, string sourceId, string targetId, ProjectImport.ProjectImportEntityProperties props, IReadOnlyCollection<SSDXElement> commentElements)
			{
				this.Category = cat;
				this.RelationId = id;
				this.SourceId = sourceId;
				this.TargetId = targetId;
				this.EntityProperties = props;
				this.CommentElements = commentElements;
			}
		}

		/// <summary>
		/// Node placement read from a network view element. It is kept until
		/// ConsolidateNetworkViewNodes runs, because a node refers to an entity by id and that
		/// entity may be created by a later section.
		/// </summary>
		private class NetworkViewNodeValuesEntry
		{
			public readonly string EntityId;
			public readonly Point Position;
			public readonly Size? Extend;
			public readonly bool ShowComment;
			public readonly bool ShowPreview;
			public readonly int Order;

			public NetworkViewNodeValuesEntry(string entityId, int x, int y, int? width, int? height, bool? showComment, bool? showPreview, int order)
			{
				this.EntityId = entityId;
				this.Position = new Point(x, y);
				// An extent is built only when both width and height are present; for example
				// w=120 without h gives a null extent. Missing showComment or showPreview flags
				// become false.
				this.Extend = width.HasValue && height.HasValue ? new Size(width.Value, height.Value) : (Size?)null;
				this.ShowComment = showComment ?? false;
				this.ShowPreview = showPreview ?? false;
				this.Order = order;
			}
		}

		/// <summary>
		/// Resolves which document a synchronization position refers to. Its document table must
		/// hold exactly two documents, one Html text document and one audio or video document.
		/// Explicit docIds are resolved through the builder and cached in DocumentMapping.
		/// </summary>
		private class SynchroDocumentMapper
		{
			private readonly string SynchroSequenceName;
			private readonly TransferBundleProjectBuilder ProjectBuilder;
			private int IndexOfTextDocument;

			public bool IsInvalid
			{
				get;
				private set;
			}

			/// <summary>
			/// The two indices are always 0 and 1, so the multimedia index is the other one; a text
			/// index of 1 gives a multimedia index of 0.
			/// </summary>
			private int IndexOfMultiMediaDocument => 1 - this.IndexOfTextDocument;

			/// <summary>
			/// ElementAtOrDefault returns null for an empty list, so both document properties are
			/// null on a mapper built without a document table.
			/// </summary>
			public CoreModel.Document TextDocument => this.DocumentList.ElementAtOrDefault(this.IndexOfTextDocument);

			private CoreModel.Document MultiMediaDocument => this.DocumentList.ElementAtOrDefault(this.IndexOfMultiMediaDocument);

			public readonly List<CoreModel.Document> DocumentList = new List<CoreModel.Document>();
			private readonly Dictionary<string, CoreModel.Document> DocumentMapping = new Dictionary<string, CoreModel.Document>();

			/// <summary>
			/// Without a documentTableElement, DocumentList stays empty and IsInvalid stays false;
			/// such a mapper can only resolve explicit docIds.
			/// </summary>
			public SynchroDocumentMapper(string synchroSequenceName, TransferBundleProjectBuilder projectBuilder, SSDXElement documentTableElement = null)
			{
				this.SynchroSequenceName = synchroSequenceName;
				this.ProjectBuilder = projectBuilder;

				if (documentTableElement != null) this.InitializeWith(documentTableElement);
			}

			private void InitializeWith(SSDXElement documentTableElement)
			{
				// Every child is read for its docId; ids the builder does not know are skipped
				// without error, so only resolved documents count below.
				documentTableElement.WithChildElementsDoWhile(docEntry =>
					{
						var docId = docEntry.GetStringAttributeNamed("docId".NlsNeutral());
						var document = this.ProjectBuilder.GetDocumentForId(docId);
						if (document != null) this.DocumentList.Add(document);

						return true;
					});

				// Zero resolved documents marks the mapper invalid so the caller skips the whole
				// sequence; one, three or more documents throw instead.
				if (this.DocumentList.Count != 2)
				{
					if (!this.DocumentList.Any())
					{
						this.IsInvalid = true;
						return;
					}

					throw new InvalidDataException(string.Format("unexpected amount of documents ({0}) for synchronization sequence: \"{1}\"".NlsNeutral(), this.DocumentList.Count, this.SynchroSequenceName));
				}

				// If the first document is Html it is taken as the text document, otherwise the
				// second one is; the type check below then confirms the choice.
				this.IndexOfTextDocument = this.DocumentList[0].Medium.MediaType == MediaModel.MediaContentType.Html ? 0 : 1;

				var textDocument = this.TextDocument;
				var multiMediaDocument = this.MultiMediaDocument;
				// For example, Html plus Video passes. Two Html documents fail: the first becomes
				// text and the second, as multimedia, is neither audio nor video. Html plus PDF
				// fails the same way.
				if (textDocument.Medium.MediaType != MediaModel.MediaContentType.Html
					|| (multiMediaDocument.Medium.MediaType != MediaModel.MediaContentType.Audio && multiMediaDocument.Medium.MediaType != MediaModel.MediaContentType.Video))
				{
					throw new InvalidDataException(string.Format("wrong document types for synchronization sequence: \"{0}\"".NlsNeutral(), this.SynchroSequenceName));
				}
			}

			/// <summary>
			/// Without an explicit id, the document is picked by the exact runtime type of the
			/// location: a TextLocation gets the text document and every other type gets the
			/// multimedia document. With an explicit id the mapping cache and then the builder are
			/// used.
			/// </summary>
			public CoreModel.Document GetDocumentFor(QuotationLocation.Location directLocation, string explicitDocId)
			{
				CoreModel.Document document;
				if (explicitDocId == null)
				{
					// A position without docId needs the document table, so a mapper built without
					// one rejects it here.
					if (!this.DocumentList.Any())
						throw new TransferBundleProjectProcessorException(string.Format("Expected document table is not present for synchronization sequence: \"{0}\"".NlsNeutral(), this.SynchroSequenceName));

					document = directLocation.GetType() == typeof(QuotationLocation.TextLocation) ? this.TextDocument : this.MultiMediaDocument;
				}
				else if (!this.DocumentMapping.TryGetValue(explicitDocId, out document))
				{
					// A cache miss falls back to the builder; an unknown id throws, a known one is
					// cached so later positions in the same sequence skip the builder lookup.
					document = this.ProjectBuilder.GetDocumentForId(explicitDocId);
					if (document == null)
						throw new TransferBundleProjectProcessorException(string.Format("Expected document is not present for synchronization sequence: \"{0}\"".NlsNeutral(), this.SynchroSequenceName));

					this.DocumentMapping[explicitDocId] = document;
				}

				return document;
			}

			/// <summary>
			/// Used for pending segment-offset positions, which always belong to the text side.
			/// Without an explicit id it returns TextDocument, which is null when the mapper has no
			/// documents.
			/// </summary>
			public CoreModel.Document GetTextDocumentFor(string explicitDocId)
			{
				CoreModel.Document document;
				if (explicitDocId == null)
				{
					document = this.TextDocument;
				}
				else if (!this.DocumentMapping.TryGetValue(explicitDocId, out document))
				{
					document = this.ProjectBuilder.GetDocumentForId(explicitDocId);
					if (document == null)
						throw new TransferBundleProjectProcessorException(string.Format("Expected document is not present for synchronization sequence: \"{0}\"".NlsNeutral(), this.SynchroSequenceName));

					this.DocumentMapping[explicitDocId] = document;
				}

				return document;
			}
		}

		/// <summary>
		/// Media description from the dataSources section, used when the bundle has no contents
		/// table. ExistingMedium caches the migrated medium so that a data source shared by several
		/// documents is migrated once.
		/// </summary>
		private class DataSourceEntry
		{
			public readonly MediaModel.MediaAccessor SourceMediaAccessor;
			private readonly string OriginalLocation;
			public CoreModel.Medium ExistingMedium;

			private CoreModel.Medium SourceMedium => this.SourceMediaAccessor.Medium;

			/// <summary>
			/// A null medium on the accessor is reported as type None, which HasCompleteDescription
			/// treats as incomplete.
			/// </summary>
			private MediaModel.MediaContentType ContentType => this.SourceMedium == null ? MediaModel.MediaContentType.None : this.SourceMedium.MediaType;

			/// <summary>
			/// The medium name is passed as null; only extension, content type and guid are set on
			/// the accessor here.
			/// </summary>
			public DataSourceEntry(MediaModel.MediaAccessor mediaAccessor, string ext, string origLoc, MediaModel.MediaContentType contentType, Guid? guid)
			{
				Contract.RequiresNotNull(mediaAccessor, nameof(mediaAccessor));

				this.SourceMediaAccessor = mediaAccessor;
				this.SourceMediaAccessor.UpdateMedium(null, ext, contentType, guid);
				this.OriginalLocation = origLoc;
			}

			/// <summary>
			/// Complete means a known type and either actual content or plain text, which needs no
			/// content. For example, a plain-text source without loc is complete, while a PDF
			/// source without loc is not.
			/// </summary>
			public bool HasCompleteDescription()
			{
				if (this.ContentType == MediaModel.MediaContentType.None) return false;

				return this.SourceMediaAccessor.HasContent || this.ContentType == MediaModel.MediaContentType.PlainText;
			}
		}

		/// <summary>
		/// A links section with more children than this count takes the bulk path in
		/// ProcessLinksSection instead of batched work units.
		/// </summary>
		public static int BulkLinkThreshold => 100000;

		/// <summary>
		/// Query term elements by id, filled by the queryTerms section and read only during
		/// consolidation, so the queryTerms section may come before or after the tags and groups
		/// that use it.
		/// </summary>
		private readonly Dictionary<string, SSDXElement> QueryTermElements = new Dictionary<string, SSDXElement>();
		/// <summary>
		/// Main contents by content id; comments, memos and media entries look their content up
		/// here.
		/// </summary>
		private readonly Dictionary<string, MainContentEntry> ContentEntries = new Dictionary<string, MainContentEntry>();
		/// <summary>
		/// Stays false until the contents section has been read; AddComment uses it to decide
		/// whether inline comments can be created now or must be deferred.
		/// </summary>
		private bool ContentsSectionProcessed = false;
		/// <summary>
		/// Deferred comment creation keyed by entity, so each entity has at most one pending
		/// action; they run and are cleared at the end of ProcessContentsSection.
		/// </summary>
		private Dictionary<CoreModel.Entity, Action> PendingContentActions = new Dictionary<CoreModel.Entity, Action>();
		/// <summary>
		/// Media entries by medium id from the media section; documents resolve their medium here
		/// when the bundle uses a contents table.
		/// </summary>
		private readonly Dictionary<string, MediaEntry> MediaEntries = new Dictionary<string, MediaEntry>();
		/// <summary>
		/// Node lists per created network view, replayed by ConsolidateNetworkViewNodes once every
		/// entity exists.
		/// </summary>
		private readonly Dictionary<CoreModel.NetworkView, IEnumerable<NetworkViewNodeValuesEntry>> networkViewDescriptions = new
			Dictionary<CoreModel.NetworkView, IEnumerable<NetworkViewNodeValuesEntry>>();
		/// <summary>
		/// Query-term assignments for tags and groups, run inside ConsolidateProject after all
		/// sections have been read.
		/// </summary>
		private readonly List<Action> OnConsolidatingProjectActions = new List<Action>();
		/// <summary>
		/// Project-level steps, such as the project comment and the default memo type, that run
		/// each time a media or dataSources section has finished.
		/// </summary>
		private readonly List<Action> OnMediaContentProcessedActions = new List<Action>();
		private readonly Dictionary<string, DataSourceEntry> DataSourceEntries = new Dictionary<string, TransferBundleProjectProcessor.DataSourceEntry>();
		/// <summary>
		/// Last main status set by SetProgress; ExtendStatusText appends a counter to it.
		/// </summary>
		private string CurrentMainStatus = null;

		public TransferBundleProjectProcessor(
			Model.Core.ApplicationSession applicationSession,
			Async.IWorkClient asyncClient,
			TransferBundleProject transferProject,
			TransferBundleProjectBuilder builder,
			Legacy.ISegmentedTextLocationConverter segmentedTextLocationConverter)
		{
			// Default work unit size; nothing else in this class sets it.
			this.WorkUnitSize = 100;

			this.ApplicationSession = applicationSession;
			this.AsyncClient = asyncClient;

			this.TransferBundleProject = transferProject;
			this.ProjectBuilder = builder;
			this.SegmentedTextLocationConverter = segmentedTextLocationConverter;
		}

		// Processing Functions

		private void AddComment(CoreModel.Entity entity, string commentRefId, IReadOnlyCollection<SSDXElement> commentElements)
		{
			// Nothing to attach when there is neither a data-source reference nor any inline
			// comment element.
			if (commentRefId == null && !commentElements.Any()) return;

			// Inline comment elements point to content ids, so they can only be resolved once the
			// contents section has been read; before that, the whole call is deferred.
			if (commentElements.Any())
			{
				if (!this.ContentsSectionProcessed)
				{
					// Only the first deferred request per entity is kept; a later request for the
					// same entity before the contents section is dropped.
					if (!this.PendingContentActions.Keys.Any(e => e == entity))
						this.PendingContentActions[entity] = () => AddComment(entity, commentRefId, commentElements);
				}
				else
				{
					// Each inline comment element becomes its own comment via the single-element
					// overload.
					foreach (var element in commentElements) AddComment(entity, element);
				}

				return;
			}

			// ATTN the bundle is either expecting a contents or a dataSources section
			if (!this.DataSourceEntries.TryGetValue(commentRefId, out var dataSourceEntry))
				throw new TransferBundleProjectProcessorException(string.Format("Content unavailable for data source: {0}".NlsNeutral(), commentRefId));

			// A data-source comment has no element of its own, so the commented entity's owner is
			// used as the comment's author.
			var properties = this.NewEnityProperties<ProjectImport.ProjectImportEntityProperties>();
			properties.Author = entity.Owner;

			var sourceMediaAccessor = dataSourceEntry.SourceMediaAccessor;
			ProjectBuilder.AddComment(entity, sourceMediaAccessor, properties, false);
		}

		/// <summary>
		/// Creates one comment from a comment element: its content attribute selects a main
		/// content, and the new comment's accessor is stored as that content's TargetMediaAccessor.
		/// </summary>
		private void AddComment(CoreModel.Entity entity, SSDXElement commentElement)
		{
			// A comment element without a content attribute passes a null key, and
			// Dictionary.TryGetValue throws ArgumentNullException for that.
			this.ContentEntries.TryGetValue(commentElement.GetStringAttributeNamed("content".NlsNeutral()), out var entry);
			var properties = this.GetCommonPropertiesWithoutValidation<ProjectImport.ProjectImportEntityProperties>(commentElement);

			if (entry == null) throw new TransferBundleProjectProcessorException(string.Format("Content unavailable for comment on: {0}".NlsNeutral(), entity.Name));

			var mediaAccessor = ProjectBuilder.AddComment(entity, entry.SourceMediaAccessor, properties, false);
			entry.TargetMediaAccessor = mediaAccessor;
		}

		/// <summary>
		/// Splits the children of an element in one pass: comment children are collected and
		/// returned, while every other child goes to the optional callback. Sections use this to
		/// read items, nodes or quotations together with the comments.
		/// </summary>
		private IReadOnlyCollection<SSDXElement> GetCommentEntriesWhileProcessingChilds(SSDXElement mainElement, Action<SSDXElement> nonCommentChildAction = null)
		{
			var commentElements = new List<SSDXElement>();
			mainElement.WithChildElementsDoWhile(childElement =>
				{
					if (childElement.Name.Equals("comment".NlsNeutral()))
						commentElements.Add(childElement);
					else
						nonCommentChildAction?.Invoke(childElement);
					return true;
				});

			return commentElements;
		}
		private T NewEnityProperties<T>() where T : ProjectImport.ProjectImportEntityProperties
		{
			return ProjectBuilder.NewEnityProperties<T>();
		}

		/// <summary>
		/// Fills the properties shared by all entities without checking them. The author comes from
		/// owner, or from au when owner is absent; creation and modification dates are ISO
		/// attributes.
		/// </summary>
		private T GetCommonPropertiesWithoutValidation<T>(SSDXElement entityElement) where T : ProjectImport.ProjectImportEntityProperties
		{
			var properties = this.NewEnityProperties<T>();

			properties.AuthorKey = entityElement.GetStringAttributeNamed("owner".NlsNeutral()) ?? entityElement.GetStringAttributeNamed("au".NlsNeutral());
			properties.SetCreated(entityElement.GetIsoDateTimeNamed("cDate".NlsNeutral()));
			properties.CreatorKey = entityElement.GetStringAttributeNamed("cUser".NlsNeutral());
			properties.SetModified(entityElement.GetIsoDateTimeNamed("mDate".NlsNeutral()));
			properties.ModifierKey = entityElement.GetStringAttributeNamed("mUser".NlsNeutral());
			properties.Guid = entityElement.GetGuidAttribute();
			properties.CommentKey = entityElement.GetStringAttributeNamed("comment".NlsNeutral());

			return properties;
		}

		/// <summary>
		/// With validation, a missing author, an invalid creation date or a missing guid throws
		/// InvalidDataException; without it, the unchecked properties are returned.
		/// </summary>
		private T GetCommonProperties<T>(SSDXElement entityElement, bool validateAttributes = true) where T : ProjectImport.ProjectImportEntityProperties
		{
			var properties = GetCommonPropertiesWithoutValidation<T>(entityElement);

			if (!validateAttributes) return properties;

			if (properties.AuthorKey == null || !properties.CreatedIfValid().HasValue || properties.Guid == null)
			{
				throw new InvalidDataException("required property is missing".NlsNeutral());
			}

			return properties;
		}

		/// <summary>
		/// Quotation properties are read without validation; the text attribute is taken as plain
		/// text and abbreviated defaults to false.
		/// </summary>
		private ProjectImport.ProjectImportQuotationProperties GetQuotationProperties(SSDXElement entityElement)
		{
			var properties = this.GetEntityProperties<ProjectImport.ProjectImportQuotationProperties>(entityElement, false);

			var text = entityElement.GetStringAttributeNamed("text".NlsNeutral());
			properties.AcceptPlainText(text);

			properties.IsAbbreviated = entityElement.GetBoolAttributeNamed("abbreviated".NlsNeutral()) ?? false;

			return properties;
		}

		private ProjectImport.ProjectImportEntityProperties GetEntityProperties(SSDXElement entityElement, bool validateAttributes = true)
		{
			return this.GetEntityProperties<ProjectImport.ProjectImportEntityProperties>(entityElement, validateAttributes);
		}

		/// <summary>
		/// Adds the name attribute as textual id; when validating, a missing name throws, otherwise
		/// a null name is passed on as is.
		/// </summary>
		private T GetEntityProperties<T>(SSDXElement entityElement, bool validateAttributes) where T : ProjectImport.ProjectImportEntityProperties
		{
			var properties = GetCommonProperties<T>(entityElement, validateAttributes);

			var textualId = entityElement.GetStringAttributeNamed("name".NlsNeutral());
			if (validateAttributes && textualId == null)
			{
				throw new InvalidDataException("required property is missing".NlsNeutral());
			}

			properties.AcceptTextualId(textualId);

			return properties;
		}

		/// <summary>
		/// Creates one word list per wordList child and then its entries; the status line shows the
		/// position, for example "Reading - 2/5".
		/// </summary>
		private void ProcessWordListsSection(SSDXElement wordListsSectionElement)
		{
			wordListsSectionElement.WithChildElementsDoWhile((wordListElement, index, count) =>
			{
				this.ExtendStatusText(() => string.Format("{0}/{1}".NlsNeutral(), index, count));
				if (!wordListElement.Name.Equals("wordList".NlsNeutral()))
				{
					System.Diagnostics.Debug.WriteLine("unexpected node ({0}) in {1}".NlsNeutral(), wordListElement.Name, wordListsSectionElement.Name);
					return true;
				}

				var entityProperties = this.GetEntityProperties(wordListElement, false);

				string listType = wordListElement.GetStringAttributeNamed("listType".NlsNeutral());
				// A missing listType becomes empty; the value is lowercased, so "GO" and "go" give
				// a Go list while "", "stop" or anything else gives a Stop list.
				listType = (listType ?? string.Empty).ToLower();

				GSTModel.WordListType wordListType;
				switch (listType)
				{
					case "go":
						wordListType = GSTModel.WordListType.Go;
						break;

					default:
						wordListType = GSTModel.WordListType.Stop;
						break;
				}

				var commentString = wordListElement.GetStringAttributeNamed("commentString".NlsNeutral());

				var wordList = this.ProjectBuilder.AddWordList(entityProperties, wordListType, commentString);
				// Every child is passed on, and the entry method itself ignores non-entry nodes.
				wordListElement.WithAllChildElementsDo(wordListEntryElement =>
					{
						this.ProcessWordlistEntryElement(wordListEntryElement, wordList);
					});

				return true;
			});
		}

		/// <summary>
		/// Adds one word list entry; elements with another name and entries without a guid are
		/// skipped with a debug message instead of failing the import.
		/// </summary>
		private void ProcessWordlistEntryElement(SSDXElement wordListEntryElement, GSTModel.WordList wordList)
		{
			if (!wordListEntryElement.Name.Equals("wordListEntry".NlsNeutral()))
			{
				System.Diagnostics.Debug.WriteLine("unexpected node ({0}) in {1}".NlsNeutral(), wordListEntryElement.Name, wordList.Name);
				return;
			}

			var guid = wordListEntryElement.GetGuidAttribute();
			if (!guid.HasValue)
			{
				System.Diagnostics.Debug.WriteLine("guid missing on word list entry in {0}".NlsNeutral(), wordList.Name);
				return;
			}

			var keyword = wordListEntryElement.GetStringAttributeNamed("text".NlsNeutral());

			// Missing flags default to enabled and not a regular expression.
			bool isEnabled = wordListEntryElement.GetBoolAttributeNamed("isEnabled".NlsNeutral()) ?? true;
			bool isRegEx = wordListEntryElement.GetBoolAttributeNamed("isRegEx".NlsNeutral()) ?? false;

			var commentString = wordListEntryElement.GetStringAttributeNamed("commentString".NlsNeutral());

			this.ProjectBuilder.AddWordListEntry(wordList, guid.Value, keyword, isEnabled, isRegEx, commentString);
		}

		/// <summary>
		/// Only records query term elements by id; they are parsed later in ConsolidateQueryTerm or
		/// EvaluateGroupTerm because a term refers to entities that may not exist yet.
		/// </summary>
		private void ProcessQueryTermsSection(SSDXElement queryTermsSectionElement)
		{
			queryTermsSectionElement.WithChildElementsDoWhile(queryTermElement =>
				{
					if (!queryTermElement.Name.Equals("queryTerm".NlsNeutral()))
					{
						System.Diagnostics.Debug.WriteLine("unexpected node ({0}) in {1}".NlsNeutral(), queryTermElement.Name, queryTermsSectionElement.Name);
						return true;
					}

					var queryTermId = queryTermElement.GetStringAttributeNamed("id".NlsNeutral());

					// A later element with the same id replaces the earlier one.
					this.QueryTermElements[queryTermId] = queryTermElement;

					return true;
				});
		}

		/// <summary>
		/// An inline queryTerm child wins; otherwise the term is looked up by id, and finding
		/// neither throws. The term is parsed over quotations, with ids resolved to entities
		/// through the builder.
		/// </summary>
		private void ConsolidateQueryTerm(CoreModel.Tag smartTag, SSDXElement queryTermElement, string queryTermId)
		{
			if (queryTermElement == null)
				this.QueryTermElements.TryGetValue(queryTermId, out queryTermElement);
			if (queryTermElement == null)
				throw new InvalidDataException(string.Format("missing query term entry for SmartTag: \"{0}\"".NlsNeutral(), smartTag.Name));

			var parser = new XmlTermParser<CoreModel.Quotation>(queryTermElement, ExtractionPolicy.Quotations, ProjectBuilder.CurrentProject, id => ProjectBuilder.EntityWithRefId(id));

			var term = parser.Parse();
			smartTag.SetTerm(term);
		}

		/// <summary>
		/// Dispatches on the exact runtime type of the group so that each group kind gets a term of
		/// its own element type; any other group type gets no term and no error.
		/// </summary>
		private void ConsolidateQueryTerm(CoreModel.Groups.Group group, SSDXElement queryTermElement, string queryTermId)
		{
			var groupType = group.GetType();

			if (groupType == typeof(CoreModel.Groups.TagGroup))
				this.EvaluateGroupTerm<CoreModel.Tag>(group, queryTermElement, queryTermId, term => (group as CoreModel.Groups.TagGroup).SetTerm(term)); //already asure correct type here
			else if (groupType == typeof(CoreModel.Groups.MemoGroup))
				this.EvaluateGroupTerm<CoreModel.Memo>(group, queryTermElement, queryTermId, term => (group as CoreModel.Groups.MemoGroup).SetTerm(term));
			else if (groupType == typeof(CoreModel.Groups.DocumentGroup))
				this.EvaluateGroupTerm<CoreModel.Document>(group, queryTermElement, queryTermId, term => (group as CoreModel.Groups.DocumentGroup).SetTerm(term));
			else if (groupType == typeof(CoreModel.Groups.NetworkViewGroup))
				this.EvaluateGroupTerm<CoreModel.NetworkView>(group, queryTermElement, queryTermId, term => (group as CoreModel.Groups.NetworkViewGroup).SetTerm(term));
		}

		/// <summary>
		/// Same lookup as for smart tags, but the term is parsed with the Elements policy over
		/// entities of type T and handed to assignAction.
		/// </summary>
		private void EvaluateGroupTerm<T>(CoreModel.Entity entity, SSDXElement queryTermElement, string queryTermId, Action<Query.TermComponent<T>> assignAction) where T : CoreModel.Entity
		{
			if (queryTermElement == null)
				this.QueryTermElements.TryGetValue(queryTermId, out queryTermElement);
			if (queryTermElement == null)
				throw new InvalidDataException(string.Format("missing query term entry for group: \"{0}\"".NlsNeutral(), entity.Name));

			var parser = new XmlTermParser<T>(queryTermElement, ExtractionPolicy.Elements, ProjectBuilder.CurrentProject, id => ProjectBuilder.EntityWithRefId(id));

			var term = parser.Parse();
			assignAction(term);
		}

		/// <summary>
		/// Builds a MainContentEntry for every content child, including sub contents and
		/// attachments, and connects it to the bundle's media through content handles. Afterwards
		/// it runs every comment creation deferred by AddComment.
		/// </summary>
		private void ProcessContentsSection(SSDXElement sectionElement)
		{
			sectionElement.WithChildElementsDoWhile(childElement =>
				{
					if (!childElement.Name.Equals("content".NlsNeutral()))
					{
						System.Diagnostics.Debug.WriteLine("unexpected node ({0}) in {1}".NlsNeutral(), childElement.Name, sectionElement.Name);
						return true;
					}

					var id = childElement.GetStringAttributeNamed("id".NlsNeutral());
					var location = childElement.GetStringAttributeNamed("loc".NlsNeutral());
					var type = TranslateMediaType(childElement.GetStringAttributeNamed("type".NlsNeutral()));
					var size = childElement.GetLongAttributeNamed("size".NlsNeutral());
					var md5String = childElement.GetStringAttributeNamed("md5".NlsNeutral());

					// Id, size and hash are always required; a type is required only when the
					// bundle declares that contents carry the media type.
					if (id == null || !size.HasValue || string.IsNullOrEmpty(md5String)
						|| (type == MediaModel.MediaContentType.None && this.TransferBundleProject.ExpectsMediaTypeOnContent))
					{
						throw new InvalidDataException();
					}

					var entry = new MainContentEntry(location, type, size.Value, Common.Content.PartialMD5.HexToBytes(md5String, 16));
					// A repeated content id replaces the earlier entry.
					this.ContentEntries[id] = entry;

					childElement.WithChildElementsDoWhile(subContentElement =>
						{
							if (subContentElement.Name.Equals("subContent".NlsNeutral()))
							{
								// The outer variables are reused for the child attributes; the
								// main entry has already been built from them, so overwriting them
								// here does not change it.
								location = subContentElement.GetStringAttributeNamed("loc".NlsNeutral());
								size = subContentElement.GetLongAttributeNamed("size".NlsNeutral());
								md5String = subContentElement.GetStringAttributeNamed("md5".NlsNeutral());

								if (!size.HasValue || string.IsNullOrEmpty(md5String))
								{
									throw new InvalidDataException();
								}

								var subEntry = new ContentEntry(location, size.Value, Common.Content.PartialMD5.HexToBytes(md5String, 16));
								entry.Children.Add(subEntry);
							}
							else if (subContentElement.Name.Equals("attachment".NlsNeutral()))
							{
								location = subContentElement.GetStringAttributeNamed("loc".NlsNeutral());
								size = subContentElement.GetLongAttributeNamed("size".NlsNeutral());
								md5String = subContentElement.GetStringAttributeNamed("md5".NlsNeutral());
								var attType = subContentElement.GetStringAttributeNamed("type".NlsNeutral());

								if (!size.HasValue || string.IsNullOrEmpty(md5String) || attType == null)
								{
									throw new InvalidDataException();
								}

								var attachEntry = new AttachmentContentEntry(location, size.Value, Common.Content.PartialMD5.HexToBytes(md5String, 16), attType);
								entry.Attachments.Add(attachEntry);
							}
							else
							{
								System.Diagnostics.Debug.WriteLine("unexpected node ({0}) in {1}".NlsNeutral(), subContentElement.Name, childElement.Name);
								return true;
							}

							return true;
						});

					// Sub contents and attachments are resolved relative to the main handle; both
					// Select calls are deferred LINQ, so the handles are created only when
					// ConnectToMedium enumerates them.
					var mainHandle = this.TransferBundleProject.MediaContentHandleForDataSourceLocation(entry.Location, entry.ContentIdentifier);

					IEnumerable<MediaModel.MediaContentHandle> subHandles = entry.Children.Select(child =>
						this.TransferBundleProject.MediaContentChildHandleFor(mainHandle, child.Location, child.ContentIdentifier));

					// Attachments
					var attachments = entry.Attachments.Select(attachment =>
						new KeyValuePair<MediaModel.MediaContentHandle, MediaModel.MediaAttachmentDescriptor>(
							this.TransferBundleProject.MediaContentAttachmentHandleFor(mainHandle, attachment.Location, attachment.ContentIdentifier), attachment.AttachmentDescriptor));

					entry.SourceMediaAccessor = TransferBundleProject.ConnectToMedium(mainHandle, subHandles, attachments);

					return true;
				});

			// ATTN now that we have content entries, we can call some actions waiting for their availability
			this.ContentsSectionProcessed = true;
			// With the contents now known, each deferred comment runs once; clearing afterwards
			// drops the entity references held by the closures.
			if (this.PendingContentActions.Any())
			{
				foreach (var pendingAction in this.PendingContentActions.Values)
				{
					pendingAction();
				}

				this.PendingContentActions.Clear(); // no reference leaks, please
			}
		}

		/// <summary>
		/// Creates a MediaEntry per medium element, tying a medium id to a main content read
		/// earlier, so the contents section must come first.
		/// </summary>
		private void ProcessMediaSection(SSDXElement sectionElement)
		{
			sectionElement.WithChildElementsDoWhile(childElement =>
				{
					if (!childElement.Name.Equals("medium".NlsNeutral()))
					{
						System.Diagnostics.Debug.WriteLine("unexpected node ({0}) in {1}".NlsNeutral(), childElement.Name, sectionElement.Name);
						return true;
					}

					var id = childElement.GetStringAttributeNamed("id".NlsNeutral());
					this.ContentEntries.TryGetValue(childElement.GetStringAttributeNamed("content".NlsNeutral()), out var contentEntry);
					var name = childElement.GetStringAttributeNamed("name".NlsNeutral());
					var ext = childElement.GetStringAttributeNamed("ext".NlsNeutral());
					// When the bundle expects types on contents, the medium's own type attribute
					// is ignored and the content's type is used instead.
					var type = this.TransferBundleProject.ExpectsMediaTypeOnContent ? MediaModel.MediaContentType.None : TranslateMediaType(childElement.GetStringAttributeNamed("type".NlsNeutral()));
					var guid = childElement.GetGuidAttribute();
					// Linked is true only when the attribute is present and true.
					bool wasLinked = childElement.GetBoolAttributeNamed("linked".NlsNeutral()) is bool linked && linked;

					// A missing id, ext or guid, or a content id not found in ContentEntries,
					// rejects the bundle.
					if (id == null || contentEntry == null || ext == null || guid == null)
					{
						throw new InvalidDataException();
					}

					if (this.TransferBundleProject.ExpectsMediaTypeOnContent) type = contentEntry.Type;
					if (type == MediaModel.MediaContentType.None)
					{
						throw new InvalidDataException();
					}

					// The MediaEntry constructor fills the shared accessor's medium unless an
					// earlier entry on the same content already typed it.
					var entry = new MediaEntry(contentEntry, name, ext, type, guid, wasLinked);
					MediaEntries[id] = entry;

					return true;
				});
		}

		/// <summary>
		/// Maps the textual type to a media type. An empty or null string gives None; "ahtml",
		/// "text" and "ahtml2" give Html, and only "ahtml1" gives Html1. For an unknown string,
		/// TryGetValue leaves the enum's default value.
		/// </summary>
		private MediaModel.MediaContentType TranslateMediaType(string textualType)
		{
			var type = MediaModel.MediaContentType.None;
			if (string.IsNullOrEmpty(textualType)) return type;

			var typeDict = new Dictionary<string, MediaModel.MediaContentType>
			{
				{ "ahtml".NlsNeutral(), MediaModel.MediaContentType.Html },
				{ "text".NlsNeutral(),  MediaModel.MediaContentType.Html},
				{ "ahtml1".NlsNeutral(), MediaModel.MediaContentType.Html1 },
				{ "ahtml2".NlsNeutral(), MediaModel.MediaContentType.Html },

				{ "pdf".NlsNeutral(), MediaModel.MediaContentType.PDF },
				{ "audio".NlsNeutral(), MediaModel.MediaContentType.Audio },
				{ "video".NlsNeutral(), MediaModel.MediaContentType.Video },
				{ "graphic".NlsNeutral(), MediaModel.MediaContentType.Image }
			};

			typeDict.TryGetValue(textualType, out type);

			return type;
		}

		/// <summary>
		/// Records transformations between media: the target entry gets the source as predecessor
		/// and the trans attribute as its transformation location. An unknown source or target id
		/// makes the dictionary indexer throw.
		/// </summary>
		private void ProcessMediaLinksSection(SSDXElement sectionElement)
		{
			sectionElement.WithChildElementsDoWhile(childElement =>
				{
					if (!childElement.Name.Equals("mediaLink".NlsNeutral()))
					{
						System.Diagnostics.Debug.WriteLine("unexpected node ({0}) in {1}".NlsNeutral(), childElement.Name, sectionElement.Name);
						return true;
					}

					var sourceId = childElement.GetStringAttributeNamed("source".NlsNeutral());
					var targetId = childElement.GetStringAttributeNamed("target".NlsNeutral());

					var sourceEntry = this.MediaEntries[sourceId];
					var targetEntry = this.MediaEntries[targetId];

					targetEntry.PredecessorEntry = sourceEntry;
					targetEntry.TransformationLocation = childElement.GetStringAttributeNamed("trans".NlsNeutral());

					return true;
				});
		}

		/// <summary>
		/// Reads every link first into LinkElement objects, then adds them either through the bulk
		/// path or in batches of 5000, each batch in its own work unit.
		/// </summary>
		private void ProcessLinksSection(SSDXElement linksSectionElement)
		{
			bool doBulkdAdd = false;
			var linkElements = new List<LinkElement>();
			var idsOfLinksAlreadyAdded = new HashSet<Guid>();

			linksSectionElement.WithChildElementsDoWhile((linkElement, index, count) =>
			{
				// count is the total number of children, so the choice of the bulk path depends
				// only on the section size.
				if (count > BulkLinkThreshold) doBulkdAdd = true;
				this.ExtendStatusText(() => string.Format("{0}/{1}".NlsNeutral(), index, count));

				var id = linkElement.GetStringAttributeNamed("rel".NlsNeutral());
				var sourceId = linkElement.GetStringAttributeNamed("source".NlsNeutral());
				var targetId = linkElement.GetStringAttributeNamed("target".NlsNeutral());

				// The rel attribute may be missing, but source and target are required.
				if (sourceId == null || targetId == null)
				{
					throw new TransferBundleProjectProcessorException("link requires source and target".NlsNeutral());
				}

				var entityProperties = this.GetCommonPropertiesWithoutValidation<ProjectImport.ProjectImportEntityProperties>(linkElement);
				var commentElements = this.GetCommentEntriesWhileProcessingChilds(linkElement);

				CoreModel.RelationCategory category;
				switch (linkElement.Name)
				{
					case "memoMemoLink":
						category = CoreModel.RelationCategory.MemoMemo;
						break;

					case "memoQuotLink":
						category = CoreModel.RelationCategory.QuotationMemo;
						break;

					case "memoTagLink":
						category = CoreModel.RelationCategory.TagMemo;
						break;

					case "quotQuotLink":
						category = CoreModel.RelationCategory.QuotationQuotation;
						break;

					case "tagDocumentLink":
						category = CoreModel.RelationCategory.TagDocument;
						break;

					case "tagTagLink":
						category = CoreModel.RelationCategory.TagTag;
						break;

					case "tagMemoLink":
						category = CoreModel.RelationCategory.MemoTag;
						break;

					case "tagQuotLink":
						category = CoreModel.RelationCategory.TagQuotaion;
						break;

					default:
						throw new TransferBundleProjectProcessorException(string.Format("unknown link type: {0}".NlsNeutral(), linkElement.Name));
				}

				// Links whose guid was already seen are skipped, so a repeated link is added once.
				// Links without a guid are never deduplicated.
				var linkGuid = entityProperties?.Guid;
				if (linkGuid != null && idsOfLinksAlreadyAdded.Contains(linkGuid.Value)) return true;
				if (linkGuid != null) idsOfLinksAlreadyAdded.Add(linkGuid.Value);

				linkElements.Add(new LinkElement(category, id, sourceId, targetId, entityProperties, commentElements));

				return true;
			});

			if (doBulkdAdd)
			{
				this.BuldExecuteAddLinkElements(linkElements);
				linkElements.Clear();
			}
			else
			{
				// The modulo test flushes after the 5000th, 10000th, and so on element. For 12000
				// links, two full batches go out in the loop and the last 2000 in the final call;
				// for exactly 10000 links, the final call gets an empty list.
				int index = 0;
				var bulkSize = 5000;
				var bulkList = new List<LinkElement>(bulkSize);
				foreach (var element in linkElements)
				{
					bulkList.Add(element);

					if (index++ % bulkSize == (bulkSize - 1))
					{
						this.ExecuteAddLinkElements(bulkList);
						bulkList.Clear();
					}
				}

				this.ExecuteAddLinkElements(bulkList);
			}
		}

		/// <summary>
		/// Adds a batch of links with their comments inside one work unit without sanity checks,
		/// then forces a full collection to release what the batch allocated.
		/// </summary>
		private void ExecuteAddLinkElements(IEnumerable<LinkElement> elements)
		{
			this.ExecuteWithoutValidation(wu =>
				{
					foreach (var e in elements)
					{
						var link = this.ProjectBuilder.AddLink(e.Category, e.RelationId, e.SourceId, e.TargetId, e.EntityProperties);
						this.AddComment(link, e.EntityProperties.CommentKey, e.CommentElements);
					}
				});

			// ATTN To thwart exorbiant memory growth, call GC.Collect twice
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		/// <summary>
		/// Links with a comment reference or inline comments are added one by one so that their
		/// comments can attach to the created link. All others are recreated as plain Link objects
		/// and handed to the library's BulkAddLinks in one call, with the async client passed
		/// along.
		/// </summary>
		private void BuldExecuteAddLinkElements(IEnumerable<LinkElement> elements)
		{
			List<LinkElement> withComments = new List<LinkElement>();
			List<LinkElement> withoutComments = new List<LinkElement>();
			foreach (var e in elements)
			{
				if (e.EntityProperties.CommentKey != null || e.CommentElements.Any())
				{
					withComments.Add(e);
				}
				else
				{
					withoutComments.Add(e);
				}
			}

			if (withComments.Any())
			{
				this.ExecuteWithoutValidation(wu =>
				{
					foreach (var e in withComments)
					{
						var link = this.ProjectBuilder.AddLink(e.Category, e.RelationId, e.SourceId, e.TargetId, e.EntityProperties);
						this.AddComment(link, e.EntityProperties.CommentKey, e.CommentElements);
					}
				});
			}

			withComments.Clear();

			if (withoutComments.Any())
			{
				var linkList = new List<CoreModel.Link>();
				foreach (var e in withoutComments)
				{
					linkList.Add(this.ProjectBuilder.RecreateLink(e.Category, e.RelationId, e.SourceId, e.TargetId, e.EntityProperties));
				}

				this.ProjectBuilder.ProjectSession.CurrentLibrary.BulkAddLinks(linkList, this.AsyncClient);
			}

			withoutComments.Clear();

			// ATTN To thwart exorbiant memory growth, call GC.Collect twice
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		/// <summary>
		/// Creates relation types from tagTagRel and quotQuotRel children; any other node is
		/// skipped. Each relation gets names, flags, a style and a color, then its comments.
		/// </summary>
		private void ProcessRelationsSection(SSDXElement relationsSectionElement)
		{
			relationsSectionElement.WithChildElementsDoWhile(relationElement =>
				{
					CoreModel.RelationCategory category;
					if (relationElement.Name.Equals("tagTagRel".NlsNeutral()))
					{
						category = CoreModel.RelationCategory.TagTag;
					}
					else
					if (relationElement.Name.Equals("quotQuotRel".NlsNeutral()))
					{
						category = CoreModel.RelationCategory.QuotationQuotation;
					}
					else
					{
						System.Diagnostics.Debug.WriteLine("unexpected node ({0}) in {1}".NlsNeutral(), relationElement.Name, relationsSectionElement.Name);
						return true;
					}

					var id = relationElement.GetStringAttributeNamed("id".NlsNeutral());
					var commentRefId = relationElement.GetStringAttributeNamed("comment".NlsNeutral());
					var commentElements = this.GetCommentEntriesWhileProcessingChilds(relationElement);
					var entityProperties = this.GetEntityProperties(relationElement, false);

					var legacyId = relationElement.GetStringAttributeNamed("legacyID".NlsNeutral());
					var toName = relationElement.GetStringAttributeNamed("shortName".NlsNeutral()) ?? string.Empty;
					var fromName = relationElement.GetStringAttributeNamed("symbolicName".NlsNeutral()) ?? string.Empty;
					// For bundles flagged with HasSwitchedRelationTypeNameBug, the two names are
					// swapped back before the relation is created.
					if (this.TransferBundleProject.HasSwitchedRelationTypeNameBug)
					{
						var buffer = toName;
						toName = fromName;
						fromName = buffer;
					}

					// Both flags are mandatory: .Value on an absent nullable attribute throws
					// InvalidOperationException.
					var isSymmetric = relationElement.GetBoolAttributeNamed("symmetric".NlsNeutral()).Value;
					var isTransitive = relationElement.GetBoolAttributeNamed("transitive".NlsNeutral()).Value;
					var style = new CoreModel.RelationTypeStyle();
					var lineWidth = relationElement.GetIntegerAttributeNamed("lineWidth".NlsNeutral());
					var dashStyleString = relationElement.GetStringAttributeNamed("dashType".NlsNeutral());
					// Only the exact value "dash" gives a dashed line; a missing or any other
					// value gives None.
					var dashStyle = !string.IsNullOrEmpty(dashStyleString) && dashStyleString.Equals("dash".NlsNeutral())
						? CoreModel.RelationTypeDashStyle.Dash
						: CoreModel.RelationTypeDashStyle.None;
					// Starts from the default style's direction, so a missing or unrecognized
					// layoutDirection keeps the default.
					var layoutDirection = style.LayoutDirection;
					switch (relationElement.GetStringAttributeNamed("layoutDirection".NlsNeutral()))
					{
						case "rightToLeft":
							layoutDirection = CoreModel.RelationTypeLayoutDirection.RightToLeft;
							break;
						case "upToDown":
							layoutDirection = CoreModel.RelationTypeLayoutDirection.UpToDown;
							break;
						case "downToUp":
							layoutDirection = CoreModel.RelationTypeLayoutDirection.DownToUp;
							break;
						case "leftToRight":
							layoutDirection = CoreModel.RelationTypeLayoutDirection.LeftToRight;
							break;
					}
					var relationColorId = relationElement.GetStringAttributeNamed("color".NlsNeutral());
					var color = ProjectBuilder.GetColorDefinitionForId(relationColorId);

					// A missing lineWidth falls back to the default style's width; the style is
					// rebuilt with the values read above.
					style = new CoreModel.RelationTypeStyle(lineWidth ?? style.LineWidth, dashStyle, layoutDirection); // some projects don't write all type

					var relationType = ProjectBuilder.AddRelation(id, entityProperties, legacyId, fromName, toName, isTransitive, isSymmetric, style, category, color);

					this.AddComment(relationType, commentRefId, commentElements);

					return true;
				});
		}

		/// <summary>
		/// Creates each network view now and records its node values for later, because nodes refer
		/// to entities that may be defined after this section.
		/// </summary>
		private void ProcessNetworkViewsSection(SSDXElement networkViewsSectionElement)
		{
			networkViewsSectionElement.WithChildElementsDoWhile((networkViewElement, index, count) =>
				{
					this.ExtendStatusText(() => string.Format("{0}/{1}".NlsNeutral(), index, count));
					if (!networkViewElement.Name.Equals("networkView".NlsNeutral()))
					{
						System.Diagnostics.Debug.WriteLine("unexpected node ({0}) in {1}".NlsNeutral(), networkViewElement.Name, networkViewsSectionElement.Name);
						return true;
					}

					var id = networkViewElement.GetStringAttributeNamed("id".NlsNeutral());
					var entityProperties = this.GetEntityProperties(networkViewElement);

					var nodeValues = new List<NetworkViewNodeValuesEntry>();
					var commentElements = this.GetCommentEntriesWhileProcessingChilds(networkViewElement, nodeElement =>
							{
								// A node without zOrder gets the count of nodes so far plus one;
								// the third node read, lacking zOrder, gets order 3.
								if (nodeElement.Name == "node".NlsNeutral())
								{
									nodeValues.Add(new NetworkViewNodeValuesEntry(
										nodeElement.GetStringAttributeNamed("obj".NlsNeutral()),
										TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(nodeElement, "x".NlsNeutral()),
										TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(nodeElement, "y".NlsNeutral()),
										nodeElement.GetIntegerAttributeNamed("w".NlsNeutral()),
										nodeElement.GetIntegerAttributeNamed("h".NlsNeutral()),
										nodeElement.GetBoolAttributeNamed("showComment".NlsNeutral()),
										nodeElement.GetBoolAttributeNamed("showPreview".NlsNeutral()),
										nodeElement.GetIntegerAttributeNamed("zOrder".NlsNeutral()) ?? nodeValues.Count + 1
									));
								}
							});

					// The view is created before its nodes are stored; the nodes are added to it
					// only in ConsolidateNetworkViewNodes.
					var networkView = ProjectBuilder.AddNetworkView(id, entityProperties);
					this.AddComment(networkView, entityProperties.CommentKey, commentElements);

					// ToArray stores a fixed copy of the list collected for this view.
					this.networkViewDescriptions[networkView] = nodeValues.ToArray();

					return true;
				});
		}

		/// <summary>
		/// Replays every stored node onto its view. It is called from ConsolidateProject, after all
		/// sections, so each node's entity id can be resolved by then.
		/// </summary>
		private void ConsolidateNetworkViewNodes()
		{
			foreach (var networkViewEntryPair in this.networkViewDescriptions)
			{
				var networkView = networkViewEntryPair.Key;
				foreach (var nodeValues in networkViewEntryPair.Value)
				{
					ProjectBuilder.AddNetworkViewNode(networkView, nodeValues.EntityId, nodeValues.Position, nodeValues.Extend, nodeValues.ShowComment, nodeValues.ShowPreview, nodeValues.Order);
				}
			}
		}

		/// <summary>
		/// Shared reader for all group kinds. It collects item ids, comments and an optional query
		/// term, and the createGroup delegate builds the concrete group. Guids are kept unique
		/// within one call.
		/// </summary>
		private void ProcessGroupsSection(SSDXElement groupSectionElement, string groupElementName, Func<string, ProjectImport.ProjectImportEntityProperties, IEnumerable<string>, CoreModel.Groups.Group> createGroup)
		{
			var processedGuids = new HashSet<Guid>();

			groupSectionElement.WithChildElementsDoWhile((groupElement, index, count) =>
				{
					this.ExtendStatusText(() => string.Format("{0}/{1}".NlsNeutral(), index, count));

					if (!groupElement.Name.Equals(groupElementName))
					{
						System.Diagnostics.Debug.WriteLine("unexpected node ({0}) in {1}".NlsNeutral(), groupElement.Name, groupSectionElement.Name);
						return true;
					}

					var id = groupElement.GetStringAttributeNamed("id".NlsNeutral());
					var entityProperties = this.GetEntityProperties(groupElement);

					var itemIds = new List<string>();
					var commentElements = this.GetCommentEntriesWhileProcessingChilds(groupElement, itemElement =>
					{
						// Only item children with an id count; other non-comment children are
						// ignored.
						if (itemElement.Name != "item".NlsNeutral()) return;

						var itemId = itemElement.GetStringAttributeNamed("id".NlsNeutral());
						if (itemId != null)
							itemIds.Add(itemId);
					});

					var queryTermId = groupElement.GetStringAttributeNamed("queryTerm".NlsNeutral());
					var queryTermElement = groupElement.GetChildNamed("queryTerm".NlsNeutral());

					// A group with a query term, inline or by id, and a group without items both
					// get a null item list, so createGroup receives null rather than an empty
					// list.
					var hasQueryTerm = queryTermElement != null || !string.IsNullOrEmpty(queryTermId);
					if (hasQueryTerm || !itemIds.Any())
						itemIds = null;

					// A guid already used within this section is replaced by a fresh one, so two
					// groups never share a guid; the set is local to this call.
					if (entityProperties.Guid != null)
					{
						var guid = entityProperties.Guid.Value;
						if (processedGuids.Contains(guid))
						{
							guid = Guid.NewGuid();
							entityProperties.Guid = guid;
						}

						processedGuids.Add(guid);
					}

					var group = createGroup(id, entityProperties, itemIds);

					this.AddComment(group, entityProperties.CommentKey, commentElements);

					// The term is evaluated during consolidation, when its referenced entities and
					// query term elements are all available.
					if (hasQueryTerm)
						this.OnConsolidatingProjectActions.Add(() => this.ConsolidateQueryTerm(group, queryTermElement, queryTermId));

					return true;
				});
		}

		/// <summary>
		/// Memo types take only id, name, modification date and guid; nothing is validated.
		/// </summary>
		private void ProcessMemoTypesSection(SSDXElement memoTypesSectionElement)
		{
			memoTypesSectionElement.WithChildElementsDoWhile(memoTypeElement =>
				{
					if (!memoTypeElement.Name.Equals("memoType".NlsNeutral()))
					{
						System.Diagnostics.Debug.WriteLine("unexpected node ({0}) in {1}".NlsNeutral(), memoTypeElement.Name, memoTypesSectionElement.Name);
						return true;
					}

					var id = memoTypeElement.GetStringAttributeNamed("id".NlsNeutral());
					var properties = this.ProjectBuilder.NewEnityProperties<ProjectImport.ProjectImportEntityProperties>();
					properties.AcceptTextualId(memoTypeElement.GetStringAttributeNamed("name".NlsNeutral()));
					properties.SetModified(memoTypeElement.GetIsoDateTimeNamed("mDate".NlsNeutral()));
					properties.Guid = memoTypeElement.GetGuidAttribute();

					this.ProjectBuilder.AddMemoType(id, properties);

					return true;
				});
		}

		/// <summary>
		/// Creates memos with validated properties and a migrated medium. The content reference is
		/// read from content or from loc, depending on whether the bundle has a contents table.
		/// </summary>
		private void ProcessMemosSection(SSDXElement memosSectionElement)
		{
			memosSectionElement.WithChildElementsDoWhile((memoElement, index, count) =>
				{
					this.ExtendStatusText(() => string.Format("{0}/{1}".NlsNeutral(), index, count));

					if (!memoElement.Name.Equals("memo".NlsNeutral()))
					{
						System.Diagnostics.Debug.WriteLine("unexpected node ({0}) in {1}".NlsNeutral(), memoElement.Name, memosSectionElement.Name);
						return true;
					}

					var id = memoElement.GetStringAttributeNamed("id".NlsNeutral());
					var properties = this.GetEntityProperties(memoElement);
					this.ProjectBuilder.EnsureMemoNameToBeValid(properties);
					var commentElements = this.GetCommentEntriesWhileProcessingChilds(memoElement);

					var memoTypeId = memoElement.GetStringAttributeNamed("type".NlsNeutral());

					var contentId = memoElement.GetStringAttributeNamed(this.ExpectsContentsTable ? "content".NlsNeutral() : "loc".NlsNeutral());
					var medium = this.ValidateMemoMedium(contentId, properties);
					// A memo needs a medium with content; plain text without content is not
					// accepted here.
					if (medium == null || !medium.HasContent)
						throw new TransferBundleProjectProcessorException(string.Format("Medium unavailable for memo: [{0}]:{1}".NlsNeutral(), id, properties));

					var memo = this.ProjectBuilder.AddMemo(id, properties, memoTypeId, medium);

					this.AddComment(memo, properties.CommentKey, commentElements);

					return true;
				});
		}

		/// <summary>
		/// Migrates the memo's source content into the project. The accessor comes from the
		/// contents table or from the data sources, and the result is recorded on that entry. An
		/// unknown id makes the dictionary indexer throw.
		/// </summary>
		private CoreModel.Medium ValidateMemoMedium(string contentId, ProjectImport.ProjectImportEntityProperties memoProperties)
		{
			MediaModel.MediaAccessor accessor;
			Action<MediaModel.MediaAccessor> addMediumAction;
			if (this.ExpectsContentsTable)
			{
				var contentEntry = this.ContentEntries[contentId];
				accessor = contentEntry.SourceMediaAccessor;
				addMediumAction = acc => contentEntry.TargetMediaAccessor = acc;
			}
			else
			{
				var dataSourceEntry = this.DataSourceEntries[contentId];
				accessor = dataSourceEntry.SourceMediaAccessor;
				addMediumAction = acc => dataSourceEntry.ExistingMedium = acc.Medium;
			}

			// The owner is set on the source medium before migration.
			accessor.UpdateMedium(memoProperties.Owner);
			var medium = ProjectBuilder.MigrateNonDocumentMediaContent(accessor, true);
			addMediumAction(medium);

			return medium.Medium;
		}

		/// <summary>
		/// Shared reader for tags and smart tags: names are made valid, colors resolved, repeated
		/// guids within this section replaced, and query terms deferred to consolidation.
		/// </summary>
		private void ProcessTagsSection(SSDXElement tagsSectionElement, string expectedChildName)
		{
			var processedGuids = new HashSet<Guid>();

			tagsSectionElement.WithChildElementsDoWhile((tagElement, index, count) =>
				{
					this.ExtendStatusText(() => string.Format("{0}/{1}".NlsNeutral(), index, count));

					if (!tagElement.Name.Equals(expectedChildName))
					{
						System.Diagnostics.Debug.WriteLine("unexpected node ({0}) in {1}".NlsNeutral(), tagElement.Name, tagsSectionElement.Name);
						return true;
					}

					var id = tagElement.GetStringAttributeNamed("id".NlsNeutral());
					var entityProperties = this.GetEntityProperties(tagElement);
					this.ProjectBuilder.EnsureTagNameToBeValid(entityProperties);
					var commentElements = this.GetCommentEntriesWhileProcessingChilds(tagElement);

					var colorId = tagElement.GetStringAttributeNamed("color".NlsNeutral());
					var color = (this.ProjectBuilder.GetColorDefinitionForId(colorId));

					if (entityProperties.Guid != null)
					{
						var guid = entityProperties.Guid.Value;
						if (processedGuids.Contains(guid))
						{
							guid = Guid.NewGuid();
							entityProperties.Guid = guid;
						}

						processedGuids.Add(guid);
					}

					var tag = this.ProjectBuilder.AddTag(id, entityProperties, color);
					this.AddComment(tag, entityProperties.CommentKey, commentElements);

					var queryTermId = tagElement.GetStringAttributeNamed("queryTerm".NlsNeutral());
					var queryTermElement = tagElement.GetChildNamed("queryTerm".NlsNeutral());

					// Only elements that carry a query term, inline or by id, register a deferred
					// term; for ordinary tags nothing is added.
					var hasQueryTerm = queryTermElement != null || !string.IsNullOrEmpty(queryTermId);
					if (hasQueryTerm)
						this.OnConsolidatingProjectActions.Add(() => this.ConsolidateQueryTerm(tag, queryTermElement, queryTermId));

					return true;
				});
		}

		private void ProcessTagsSection(SSDXElement tagsSectionElement)
		{
			this.ProcessTagsSection(tagsSectionElement, "tag".NlsNeutral());
		}

		private void ProcessSmartTagsSection(SSDXElement tagsSectionElement)
		{
			this.ProcessTagsSection(tagsSectionElement, "smartTag".NlsNeutral());
		}

		/// <summary>
		/// Builds location tables from synchronization sequences. Each synchronization becomes a
		/// row, and each position in it becomes an entry on a resolved document or a pending
		/// location.
		/// </summary>
		private void ProcessSynchroSequencesSection(SSDXElement synchroSequencesSectionElement)
		{
			synchroSequencesSectionElement.WithChildElementsDoWhile(synchroSequenceElement =>
				{
					if (!synchroSequenceElement.Name.Equals("synchroSequence".NlsNeutral()))
					{
						System.Diagnostics.Debug.WriteLine("unexpected node ({0}) in {1}".NlsNeutral(), synchroSequenceElement.Name, synchroSequencesSectionElement.Name);
						return true;
					}

					var description = this.GetEntityProperties(synchroSequenceElement, false);
					// A sequence without a name uses the empty string, which also appears in the
					// error messages below.
					if (description.TextualId == null) description.TextualId = string.Empty;
					var synchroSequenceName = description.TextualId;

					var documentTableElement = synchroSequenceElement.GetChildNamed("synchroDocs".NlsNeutral());

					var documentMapper = new SynchroDocumentMapper(synchroSequenceName, this.ProjectBuilder, documentTableElement);
					// A document table that resolved to no documents makes the whole sequence skip
					// silently.
					if (documentMapper.IsInvalid) return true;

					var synchroSequenceTableElement = synchroSequenceElement.GetChildNamed("synchronizations".NlsNeutral());
					if (synchroSequenceTableElement == null)
						throw new InvalidDataException(string.Format("synchronizations missing for synchronization sequence: \"{0}\"".NlsNeutral(), synchroSequenceName));

					var synchroSequenceTable = this.ProjectBuilder.AddLocationTable(description);
					synchroSequenceTableElement.WithChildElementsDoWhile(synchronizationElement =>
						{
							var properties = GetEntityProperties(synchronizationElement, false);
							var row = ProjectBuilder.AddLocationTableRow(synchroSequenceTable, properties);
							synchronizationElement.WithChildElementsDoWhile(synchroPosElement =>
								{
									var importLocation = this.SynchroPosition(synchroPosElement, out var directDocId);
									// Position elements that SynchroPosition does not recognize
									// return null and are skipped.
									if (importLocation == null) return true;

									var directLocation = importLocation.DirectLocation;
									// A null DirectLocation is taken to mean a segment-offset text
									// position, which is registered as pending on the text
									// document. ConvertPendingLocations later turns it into a real
									// location with the segmented text converter.
									if (directLocation == null)
									{
										this.ProjectBuilder.RegisterPendingLocation((ProjectImport.SegmentOffsetTextLocation)importLocation, documentMapper.GetTextDocumentFor(directDocId), row);
									}
									else
									{
										var document = documentMapper.GetDocumentFor(directLocation, directDocId);
										row.AddEntry(new QuotationLocation.LocationTableRowEntry(directLocation, document));
									}

									return true;
								});
							return true;
						});

					// If the table has no related documents yet, assign the documents of the document mapping
					if (!synchroSequenceTable.RelatedDocuments.Any() && documentMapper.DocumentList.Any())
					foreach (var doc in documentMapper.DocumentList)
					{
						if (!synchroSequenceTable.RelatedDocuments.Contains(doc))
							synchroSequenceTable.AddRelatedDocument(doc);
					}
					return true;
				});
		}

		/// <summary>
		/// Reads one synchronization position and its optional docId. A multimediaPos becomes a
		/// start-only multimedia location; a segmentedTextPos becomes a SegmentOffsetTextLocation
		/// with both end values set to -1. Other names return null.
		/// </summary>
		private ProjectImport.ImportLocation SynchroPosition(SSDXElement synchroPosElement, out string explicitDocId)
		{
			ProjectImport.ImportLocation directLocation = null;
			explicitDocId = synchroPosElement.GetStringAttributeNamed("docId".NlsNeutral());

			switch (synchroPosElement.Name)
			{
				case "multimediaPos":
					int start = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(synchroPosElement, "start".NlsNeutral());
					directLocation = new ProjectImport.ImportLocation(QuotationLocation.MultimediaLocation.ForStart(start));
					break;

				case "segmentedTextPos":
					int segIndex = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(synchroPosElement, "sSegment".NlsNeutral());
					int segOffset = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(synchroPosElement, "sOffset".NlsNeutral());
					directLocation = new ProjectImport.SegmentOffsetTextLocation(segIndex, segOffset, -1, -1);
					break;
			}

			return directLocation;
		}

		/// <summary>
		/// Each document gets its own work unit, and a forced collection runs before it. The
		/// callback returns !Canceled, so a cancel request ends the loop after the current
		/// document.
		/// </summary>
		private void ProcessDocumentsSection(SSDXElement documentsSectionElement)
		{
			documentsSectionElement.WithChildElementsDoWhile((documentElement, index, count) =>
				{
					// ensure objects whose finalization was deferred before
					GC.Collect();
					GC.WaitForPendingFinalizers();

					this.ExecuteWithoutValidation(wu =>
						{
							this.ExtendStatusText(() => string.Format("{0}/{1}".NlsNeutral(), index, count));

							// Both document and geoDocument children are accepted; anything else
							// is logged and skipped inside the work unit.
							if (!(documentElement.Name.Equals("geoDocument".NlsNeutral()) || documentElement.Name.Equals("document".NlsNeutral())))
							{
								System.Diagnostics.Debug.WriteLine(string.Format("unexpected node ({0}) in {1}".NlsNeutral(), documentElement.Name, documentsSectionElement.Name));
								return;
							}

							var isGeoDoc = documentElement.Name.Equals("geoDocument".NlsNeutral());

							var id = documentElement.GetStringAttributeNamed("id".NlsNeutral());
							var properties = this.GetEntityProperties(documentElement);
							// The medium reference is a media id with a contents table and a
							// data-source id without one.
							var contentId = documentElement.GetStringAttributeNamed(
								this.ExpectsContentsTable ? "medium".NlsNeutral() : "loc".NlsNeutral());
							var number = documentElement.GetIntegerAttributeNamed("number".NlsNeutral());

							// A geo document needs no content reference and takes its medium from
							// GetGeoMedium.
							if (id == null || (contentId == null && !isGeoDoc)) throw new InvalidDataException();

							CoreModel.Medium medium;
							if (isGeoDoc)
							{
								medium = ProjectBuilder.GetGeoMedium(properties.Owner);
							}
							else
							{
								medium = this.ValidateDocumentMedium(contentId, properties);
								// A plain-text medium is accepted without content; any other type
								// must have content.
								if (medium == null || (!medium.HasContent && medium.MediaType != MediaModel.MediaContentType.PlainText))
									throw new TransferBundleProjectProcessorException(string.Format("Medium unavailable for document: [{0}]:{1} ".NlsNeutral(), id, properties.TextualId));
							}

							// Without a number attribute, the number is the second part of the id
							// split at underscores; for example, "d_7" gives 7. An id without an
							// underscore throws.
							int convertedNumber = number ?? int.Parse(id.Split('_')[1]);

							var document = this.ProjectBuilder.AddDocument(id, convertedNumber, properties, documentElement.GetIntegerAttributeNamed("qIndex".NlsNeutral()) ?? 0, medium);

							// A combined geo attribute takes precedence; otherwise both latitude
							// and longitude must be present for a geo property to be added.
							var geo = documentElement.GetStringAttributeNamed("geo".NlsNeutral());
							if (!string.IsNullOrEmpty(geo))
							{
								ProjectImport.ProjectImportHelper.AddGeoProperty(this.ProjectBuilder.ProjectSession, document, geo);
							}
							else
							{
								var latitude = documentElement.GetStringAttributeNamed("latitude".NlsNeutral());
								if (!string.IsNullOrEmpty(latitude))
								{
									var longitude = documentElement.GetStringAttributeNamed("longitude".NlsNeutral());

									if (!string.IsNullOrEmpty(longitude))
									{
										ProjectImport.ProjectImportHelper.AddGeoProperty(this.ProjectBuilder.ProjectSession, document, latitude, longitude);
									}
								}
							}

							// Non-comment children are layers, quotation lists or quotations,
							// processed against the document that was just created.
							var commentElements = this.GetCommentEntriesWhileProcessingChilds(documentElement, quotationElementCandidate =>
								{
									this.ProcessQuotation(quotationElementCandidate, document);
								});

							this.AddComment(document, properties.CommentKey, commentElements);

							this.ProjectBuilder.OnDocumentProcessed(document);
						});

					return !this.Canceled;
				});
		}

		/// <summary>
		/// Sends a child of a document to layer or quotation-list handling, or reads it as a single
		/// q quotation on the document's default placement.
		/// </summary>
		private void ProcessQuotation(SSDXElement quotationElementCandidate, CoreModel.Document document)
		{
			if (quotationElementCandidate.Name.Equals("layer".NlsNeutral()))
			{
				this.ProcessLayer(quotationElementCandidate, document);
				return;
			}

			if (quotationElementCandidate.Name.Equals("quotations".NlsNeutral()))
			{
				this.ProcessQuotations(quotationElementCandidate, document);
				return;
			}

			if (!quotationElementCandidate.Name.Equals("q".NlsNeutral()))
			{
				System.Diagnostics.Debug.WriteLine(string.Format("unexpected node ({0}) in {1}".NlsNeutral(), quotationElementCandidate.Name, document.Name));
				return;
			}

			var quotationElement = quotationElementCandidate;

			var id = quotationElement.GetStringAttributeNamed("id".NlsNeutral());
			var properties = this.GetQuotationProperties(quotationElement);

			var commentElements = this.GetCommentEntriesWhileProcessingChilds(quotationElement);

			var locationElement = quotationElement.GetChildNamed("location".NlsNeutral());

			if (locationElement == null)
			{
				throw new InvalidDataException(string.Format("missing location for quotation: {0}".NlsNeutral(), id));
			}

			var location = this.Location(locationElement);

			if (location == null)
			{
				throw new InvalidDataException(string.Format("missing location for quotation: {0}".NlsNeutral(), id));
			}

			// The number is the third part of the id; for example, "q_3_15" gives 15. An id with
			// fewer parts throws.
			var number = int.Parse(id.Split('_')[2]);
			var quotation = this.ProjectBuilder.AddQuotation(id, number, document, properties, location);

			this.AddComment(quotation, properties.CommentKey, commentElements);
		}

		/// <summary>
		/// Establishes the layer named by the number attribute, which may be absent, and creates
		/// every quotation child on that layer.
		/// </summary>
		private void ProcessLayer(SSDXElement layerElement, CoreModel.Document document)
		{
			var layerNumber = layerElement.GetIntegerAttributeNamed("number".NlsNeutral());

			var properties = this.GetEntityProperties(layerElement, false);

			var desiredLayer = this.ProjectBuilder.EstablishLayer(document, layerNumber, properties);

			layerElement.WithAllChildElementsDo(quotationElement => this.ProcessQuotation(quotationElement, document, desiredLayer));
		}

		/// <summary>
		/// A plain quotations container places its quotations on the document's default layer.
		/// </summary>
		private void ProcessQuotations(SSDXElement quotationsElement, CoreModel.Document document)
		{
			var desiredLayer = document.DefaultLayer();

			quotationsElement.WithAllChildElementsDo(quotationElement => ProcessQuotation(quotationElement, document, desiredLayer));
		}

		/// <summary>
		/// Reads a quotation or q element into a quotation on the given layer. Both a location
		/// child and a recognized location inside it are required.
		/// </summary>
		private void ProcessQuotation(SSDXElement quotationElement, CoreModel.Document document, CoreModel.Layer desiredLayer)
		{
			if (!quotationElement.Name.Equals("quotation".NlsNeutral()) && !quotationElement.Name.Equals("q".NlsNeutral()))
			{
				System.Diagnostics.Debug.WriteLine(string.Format("unexpected node ({0}) in {1}".NlsNeutral(), quotationElement.Name, document.Name));
				return;
			}

			var id = quotationElement.GetStringAttributeNamed("id".NlsNeutral());
			var properties = this.GetQuotationProperties(quotationElement);

			var commentElements = this.GetCommentEntriesWhileProcessingChilds(quotationElement);

			var locationElement = quotationElement.GetChildNamed("location".NlsNeutral());

			if (locationElement == null)
				throw new InvalidDataException(string.Format("missing location for quotation: {0}".NlsNeutral(), id));

			var location = this.Location(locationElement);

			if (location == null)
				throw new InvalidDataException(string.Format("missing location for quotation: {0}".NlsNeutral(), id));

			// An explicit number wins; otherwise the last underscore part of the id is parsed, so
			// "q_3_15" gives 15.
			var number = quotationElement.GetIntegerAttributeNamed("number".NlsNeutral()) ?? int.Parse(id.Split('_').Last());
			var quotation = this.ProjectBuilder.AddQuotation(id, number, document, desiredLayer, properties, location);

			this.AddComment(quotation, properties.CommentKey, commentElements);
		}

		/// <summary>
		/// Turns the children of a location element into one import location. Each recognized child
		/// overwrites the answer, so the last one wins; unknown children are ignored, and null
		/// means none was recognized.
		/// </summary>
		private ProjectImport.ImportLocation Location(SSDXElement locElement)
		{
			ProjectImport.ImportLocation answer = null;

			locElement.WithChildElementsDoWhile(subLocElement =>
				{
					switch (subLocElement.Name)
					{
						case "geoLoc":
							{
								float longitude = TransferBundleProject.GetFloatAttributeWithExceptionIfAbsent(subLocElement, "longitude".NlsNeutral());
								float latitude = TransferBundleProject.GetFloatAttributeWithExceptionIfAbsent(subLocElement, "latitude".NlsNeutral());
								float altitude = TransferBundleProject.GetFloatAttributeWithExceptionIfAbsent(subLocElement, "altitude".NlsNeutral());
								// Only altitudeMode 2 means relative to the sea floor; a missing
								// or any other value gives absolute.
								var altitudeMode = subLocElement.GetIntegerAttributeNamed("altitudeMode".NlsNeutral()) is int mode && mode == 2
									? QuotationLocation.AltitudeMode.RelativeToSeaFloor
									: QuotationLocation.AltitudeMode.Absolute;
								var azimuth = subLocElement.GetFloatAttributeNamed("azimuth".NlsNeutral());
								var range = subLocElement.GetFloatAttributeNamed("range".NlsNeutral());
								var tilt = subLocElement.GetFloatAttributeNamed("tilt".NlsNeutral());

								answer = new ProjectImport.ImportLocation(new QuotationLocation.CameraLocation(longitude, latitude, altitude, altitudeMode, azimuth, range, tilt));
								break;
							}
						case "graphicLoc":
							{
								var page = subLocElement.GetIntegerAttributeNamed("page".NlsNeutral());
								int left = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "left".NlsNeutral());
								int top = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "top".NlsNeutral());
								int right = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "right".NlsNeutral());
								int bottom = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "bottom".NlsNeutral());

								// Width and height are absolute differences, so reversed edges
								// still give a positive size; left 10 and right 4 give width 6. A
								// missing page becomes page 1.
								answer = new ProjectImport.ImportLocation(new QuotationLocation.GraphicLocation(page ?? 1, left, top, Math.Abs(right - left), Math.Abs(bottom - top)));
								break;
							}
						case "multimediaLoc":
							{
								var start = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "start".NlsNeutral());
								var end = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "end".NlsNeutral());

								answer = new ProjectImport.ImportLocation(new QuotationLocation.MultimediaLocation(start, end));
								break;
							}
						case "segmentedTextLoc":
							{
								int startSegment = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "sSegment".NlsNeutral());
								int startOffset = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "sOffset".NlsNeutral());
								int endSegment = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "eSegment".NlsNeutral());
								int endOffset = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "eOffset".NlsNeutral());

								// Segmented text locations are created directly as
								// SegmentOffsetTextLocation rather than wrapped in ImportLocation.
								answer = new ProjectImport.SegmentOffsetTextLocation(startSegment, startOffset, endSegment, endOffset);
								break;
							}
						case "pdfIndexLoc":
							{
								int startPage = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "sPage".NlsNeutral());
								int startOffset = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "sIndex".NlsNeutral());
								int endPage = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "ePage".NlsNeutral());
								int endOffset = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "eIndex".NlsNeutral());

								answer = new ProjectImport.ImportLocation(new QuotationLocation.PDFTextLocation(startPage, startOffset, endPage, endOffset));
								break;
							}
						case "pdfGraphicLoc":
							{
								int page = TransferBundleProject.GetIntAttributeWithExceptionIfAbsent(subLocElement, "page".NlsNeutral());
								float left = TransferBundleProject.GetFloatAttributeWithExceptionIfAbsent(subLocElement, "left".NlsNeutral());
								float top = TransferBundleProject.GetFloatAttributeWithExceptionIfAbsent(subLocElement, "top".NlsNeutral());
								float right = TransferBundleProject.GetFloatAttributeWithExceptionIfAbsent(subLocElement, "right".NlsNeutral());
								float bottom = TransferBundleProject.GetFloatAttributeWithExceptionIfAbsent(subLocElement, "bottom".NlsNeutral());

								// Top must be the larger value, so the two are swapped when
								// needed; top 100 and bottom 300 become top 300 and bottom 100.
								if (top < bottom)
								{
									var buffer = top;
									top = bottom;
									bottom = buffer;
								}

								answer = new ProjectImport.ImportLocation(new QuotationLocation.PDFGraphicLocation(page, left, top, right, bottom));
								break;
							}
					}
					return true;
				});

			return answer;
		}

		/// <summary>
		/// Returns the project medium for a document's content, migrating it only the first time. A
		/// second document on the same medium or data source gets the cached result, and the linked
		/// flag from the media entry is passed to the migration.
		/// </summary>
		private CoreModel.Medium ValidateDocumentMedium(string mediaId, ProjectImport.ProjectImportEntityProperties documentProperties)
		{
			MediaModel.MediaAccessor accessor;
			Action<MediaModel.MediaAccessor> addMediumAction;
			bool wasLinked = false;
			if (this.ExpectsContentsTable)
			{
				var mediaEntry = this.MediaEntries[mediaId];

				if (mediaEntry.MainContentEntry.TargetMediaAccessor != null) return mediaEntry.MainContentEntry.TargetMediaAccessor.Medium;

				accessor = mediaEntry.SourceMediaAccessor;
				wasLinked = mediaEntry.WasLinked;
				addMediumAction = acc => mediaEntry.MainContentEntry.TargetMediaAccessor = acc;
			}
			else
			{
				var dataSourceEntry = this.DataSourceEntries[mediaId];

				if (dataSourceEntry.ExistingMedium != null) return dataSourceEntry.ExistingMedium;

				accessor = dataSourceEntry.SourceMediaAccessor;
				addMediumAction = acc => dataSourceEntry.ExistingMedium = acc.Medium;
			}

			accessor.UpdateMedium(documentProperties.Owner);
			var medium = ProjectBuilder.MigrateLinkableMediaContent(accessor, wasLinked);
			addMediumAction(medium);

			return medium.Medium;
		}

		/// <summary>
		/// Runs after all sections: it consolidates quotation names and high-water marks, runs the
		/// deferred query-term actions, adds network view nodes, then consolidates users and the
		/// password hash.
		/// </summary>
		private void ConsolidateProject(Model.Core.WorkUnit wu)
		{
			this.ConsolidateQuotationNames(wu);
			this.ProjectBuilder.ConsolidateHighwaterMarks(wu);

			foreach (var action in OnConsolidatingProjectActions) action();

			this.ConsolidateNetworkViewNodes();
			this.ProjectBuilder.ConsolidateUsers(wu);
			this.ProjectBuilder.ConsolidatePasswordhash(wu);
		}

		/// <summary>
		/// Converts all pending segment locations in one bulk call. The first callback receives the
		/// total amount and sets up the progress bar; the second advances it by one for each
		/// converted location.
		/// </summary>
		private void ConvertPendingLocations()
		{
			this.ProjectBuilder.ConvertPendingLocationsBulk(this.SegmentedTextLocationConverter,
				amount =>
				{
					if (this.AsyncClient == null) return;

					this.AsyncClient.StatusText = UiStrings.TransferBundleProjectProcessor__ConvertPendingLocations__this_AsyncClient_StatusText.UiString();
					this.AsyncClient.SetProgress(0, amount, 0);
					this.AsyncClient.IsProgressVisible = true;
					if (this.AsyncClient.IsCancelable) this.AsyncClient.IsCancelEnabled = true;
				},
				() =>
				{
					if (this.AsyncClient != null) this.AsyncClient.SetProgress(this.AsyncClient.ProgressValue + 1);
				});
		}

		private void ConsolidateQuotationNames(Model.Core.WorkUnit wu)
		{
			this.ProjectBuilder.ConsolidateQuotationNames(wu);
		}

		public int WorkUnitSize
		{
			get;
			set;
		}

		public Model.Core.ApplicationSession ApplicationSession
		{
			get;
		}

		public Async.IWorkClient AsyncClient
		{
			get;
		}

		public TransferBundleProjectBuilder ProjectBuilder
		{
			get;
		}

		private Legacy.ISegmentedTextLocationConverter SegmentedTextLocationConverter
		{
			get;
		}

		private bool ExpectsContentsTable => this.TransferBundleProject.ExpectsContentsTable;

		public DocumentModel.LinkedMediaSupportRule LinkingRule => this.ProjectBuilder?.LinkingRule;

		/// <summary>
		/// A total of zero or less hides the progress bar; the status text is always updated and
		/// kept as the main status for ExtendStatusText.
		/// </summary>
		private void SetProgress(double value, double total, UiString statusText)
		{
			if (this.AsyncClient == null) return;

			if (total > 0)
			{
				this.AsyncClient.IsProgressVisible = true;
				this.AsyncClient.SetProgress(0, total, value);
			}
			else
			{
				this.AsyncClient.IsProgressVisible = false;
			}

			this.AsyncClient.StatusText = statusText;

			this.CurrentMainStatus = (string)statusText;
		}

		/// <summary>
		/// Appends a detail to the main status; for example, main status "Documents" and detail
		/// "3/10" show "Documents - 3/10".
		/// </summary>
		private void ExtendStatusText(Func<string> additionalStatusAction)
		{
			if (this.AsyncClient == null) return;

			this.AsyncClient.StatusText = (UiString)string.Format("{0} - {1}".NlsNeutral(), this.CurrentMainStatus ?? string.Empty, additionalStatusAction());
		}

		public TransferBundleProject TransferBundleProject
		{
			get;
		}

		public MediaModel.IContentProvider ContentProvider => this.TransferBundleProject;

		/// <summary>
		/// Runs the import under the exception handler. The success path returns !Canceled; on
		/// failure the handler receives a callback that drops the project session. A canceled run
		/// drops the session as well and returns null instead of the project.
		/// </summary>
		public CoreModel.Project ProcessProject()
		{
			ProjectImport.ProjectImportExceptionHandler.TerminateProjectSessionOnExceptionDuring(
				this.ApplicationSession,
				() => this.ProjectBuilder.ProjectSession,
				() =>
				{
					this.CheckVersion();

					this.ProcessModel();

					if (!this.Canceled)
					{
						this.ConvertPendingLocations();

						this.ApplicationSession.ExecuteWork(wu => this.ConsolidateProject(wu));
					}

					return !this.Canceled;
				},
				() =>
				{
					this.ProjectBuilder.DropProjectSession();
				});

			if (this.Canceled)
			{
				this.ProjectBuilder.DropProjectSession();
				return null;
			}

			return this.ProjectBuilder.CurrentProject;
		}

		private void CheckVersion()
		{
			if (!IsVersionSupported(TransferBundleProject))
				throw new TransferBundleProjectProcessorException("The format of the given transfer bundle is not supported".NlsNeutral());
		}

		/// <summary>
		/// Classifies the bundle by version. A version above the current one gives HigherVersion;
		/// 2.0 up to the current version gives A8 with AHtml1 content and A7 without it. Exactly
		/// 1.1 gives A7WithAHtml2, and any other lower version gives Mac or A6 depending on the
		/// product info.
		/// </summary>
		public static BundleVersionType GetBundleVersionType(TransferBundleProject bundleProjectInfo)
		{
			if (bundleProjectInfo.Version >= new Version(2, 0))
			{
				if (bundleProjectInfo.Version > TransferBundleProject.CurrentVersion)
					return BundleVersionType.HigherVersion;
				else
					return bundleProjectInfo.ContainsAHtml1Content ? BundleVersionType.A8 : BundleVersionType.A7;
			}
			else
			if (bundleProjectInfo.Version == new Version(1, 1))
				return BundleVersionType.A7WithAHtml2;
			else
				return bundleProjectInfo.ProductInfo.IsMac ? BundleVersionType.Mac : BundleVersionType.A6;
		}

		/// <summary>
		/// Supported means a known non-mobile product, a version that is exactly 1.1 or from 2.0 up
		/// to the current version, and no AHtml1 content. For example, 1.0, or a newer bundle with
		/// AHtml1 content, is rejected.
		/// </summary>
		public static bool IsVersionSupported(TransferBundleProject bundleProjectInfo)
		{
			return bundleProjectInfo.ProductInfo.IsKnownNonMobile
					&& (bundleProjectInfo.Version == Version.Parse("1.1".NlsNeutral())
						|| (bundleProjectInfo.Version >= Version.Parse("2.0".NlsNeutral())
							&& bundleProjectInfo.Version <= TransferBundleProject.CurrentVersion))
					&& !bundleProjectInfo.ContainsAHtml1Content;
		}

		/// <summary>
		/// Without an async client the import can never be canceled.
		/// </summary>
		public bool Canceled
		{
			get
			{
				return this.AsyncClient != null && this.AsyncClient.IsCanceled;
			}
		}

		/// <summary>
		/// Visits each top-level section in bundle order and sends it to its reader; most readers
		/// run in one work unit without sanity checks, while documents and links manage their own.
		/// The order of sections in the bundle matters: contents before media and memos, and media
		/// before documents.
		/// </summary>
		private void ProcessModel()
		{
			if (this.AsyncClient != null && this.AsyncClient.IsCancelable)
			{
				this.AsyncClient.IsCancelEnabled = true;
			}


			this.TransferBundleProject.WithXmlModelRootElementDo(rootElement =>
				{
					rootElement.WithChildElementsDoWhile((sectionElement, index, count) =>
						{
							switch (sectionElement.Name)
							{
								case "users":
									// Section progress uses count * 2 as the total, so the
									// sections fill only the first half of the bar; section 5 of
									// 10 shows 5 of 20.
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel.UiString());
									this.ProcessUsersSection(sectionElement);
									break;

								case "hermUnit":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel2.UiString());
									this.ExecuteWithoutValidation(wu => this.ProcessProjectInfo(sectionElement, wu));
									break;

								case "coAuthors":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel3.UiString());
									this.ProcessCoAuthorsSection(sectionElement);
									break;

								case "colors":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel4.UiString());
									this.ProcessColorsSection(sectionElement);
									break;

								case "memoTypes":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel5.UiString());
									this.ExecuteWithoutValidation(wu => this.ProcessMemoTypesSection(sectionElement));
									break;

								case "contents":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel6.UiString());
									this.ExecuteWithoutValidation(wu => this.ProcessContentsSection(sectionElement));
									break;

								case "media":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel7.UiString());
									// The bundle's media structure is validated before media are
									// read; afterwards the deferred project steps run, because
									// they may need the contents just connected.
									ValidateSourceMediaStructure();
									this.ProcessMediaSection(sectionElement);

									// NOTE: At this point we should assure the media content to exist, if it is missing, hash mismatched, etc
									this.ExecuteWithoutValidation(wu => this.OnAllMediaContentProcessed());
									break;

								case "mediaLinks":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel8.UiString());
									this.ProcessMediaLinksSection(sectionElement);
									break;

								case "dataSources":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel9.UiString());
									ValidateSourceMediaStructure();
									this.ProcessDataSourcesSection(sectionElement);

									// NOTE: At this point we should assure the media content to exist, if it is missing, hash mismatched, etc
									this.ExecuteWithoutValidation(wu => this.OnAllMediaContentProcessed());
									break;

								case "documents":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel10.UiString());
									// ATTN documents and smart tags & sub sections might induces circular calls,
									// we refrain therefore from issueing a single controlled work unit.

									this.ProcessDocumentsSection(sectionElement);
									break;

								case "synchroSequences":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel11.UiString());
									this.ExecuteWithoutValidation(wu => this.ProcessSynchroSequencesSection(sectionElement));
									break;

								case "tags":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel12.UiString());
									this.ExecuteWithoutValidation(wu => this.ProcessTagsSection(sectionElement));
									break;

								case "smartTags":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel13.UiString());
									this.ExecuteWithoutValidation(wu => this.ProcessSmartTagsSection(sectionElement));
									break;

								case "memos":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel14.UiString());
									this.ExecuteWithoutValidation(wu => this.ProcessMemosSection(sectionElement));
									break;

								case "groups":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel15.UiString());
									this.ExecuteWithoutValidation(wu => this.ProcessGroupsSection(sectionElement));
									break;

								case "networkViews":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel16.UiString());
									this.ExecuteWithoutValidation(wu => this.ProcessNetworkViewsSection(sectionElement));
									break;

								case "relations":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel17.UiString());
									this.ExecuteWithoutValidation(wu => this.ProcessRelationsSection(sectionElement));
									break;

								case "links":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel18.UiString());
									// The links reader creates its own work units per batch or
									// uses the bulk path, so it is not wrapped here.
									this.ProcessLinksSection(sectionElement);
									break;

								case "queryTerms":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel19.UiString());
									this.ExecuteWithoutValidation(wu => this.ProcessQueryTermsSection(sectionElement));
									break;

								case "wordLists":
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel22.UiString());
									this.ExecuteWithoutValidation(wu => this.ProcessWordListsSection(sectionElement));
									break;

								default:
									this.SetProgress(index, count * 2, UiStrings.TransferBundleProjectProcessor__ProcessModel20.UiString());
									System.Diagnostics.Debug.WriteLine(string.Format("unhandled model section: {0}".NlsNeutral(), sectionElement.Name));
									break;
							}

							return !this.Canceled;
						});

					// After all sections, the bar is set to three quarters, and it is hidden again
					// once the root element is done.
					if (!Canceled) this.SetProgress(3, 4, UiStrings.TransferBundleProjectProcessor__ProcessModel21.UiString());
				});

			this.SetProgress(0, -1, UiString.Null);
		}

		/// <summary>
		/// The groups section holds one subsection per group kind, each handed to its own reader;
		/// unknown subsections are logged and skipped.
		/// </summary>
		private void ProcessGroupsSection(SSDXElement sectionElement)
		{
			sectionElement.WithChildElementsDoWhile(groupSectionElement =>
				{
					switch (groupSectionElement.Name)
					{
						case "tagGroups":
							this.ProcessTagGroupsSection(groupSectionElement);
							break;

						case "smartTagGroups":
							this.ProcessSmartTagGroupsSection(groupSectionElement);
							break;

						case "memoGroups":
							this.ProcessMemoGroupsSection(groupSectionElement);
							break;

						case "smartMemoGroups":
							this.ProcessSmartMemoGroupsSection(groupSectionElement);
							break;

						case "documentGroups":
							this.ProcessDocumentGroupsSection(groupSectionElement);
							break;

						case "smartDocumentGroups":
							this.ProcessSmartDocumentGroupsSection(groupSectionElement);
							break;

						case "networkGroups":
							this.ProcessNetworkGroupsSection(groupSectionElement);
							break;

						default:
							System.Diagnostics.Debug.WriteLine(string.Format("unknown goups section: {0}".NlsNeutral(), groupSectionElement.Name));
							break;
					}

					return true;
				});
		}

		/// <summary>
		/// Registers users by id and name; comments are passed to the builder as an action, and
		/// only for users that have comment children.
		/// </summary>
		private void ProcessUsersSection(SSDXElement sectionElement)
		{
			sectionElement.WithChildElementsDoWhile(userElement =>
				{
					if (!userElement.Name.Equals("user".NlsNeutral()))
					{
						System.Diagnostics.Debug.WriteLine("unexpected node ({0}) in {1}".NlsNeutral(), userElement.Name, sectionElement.Name);
						return true;
					}

					var id = userElement.GetStringAttributeNamed("id".NlsNeutral());
					var name = userElement.GetStringAttributeNamed("name".NlsNeutral());
					var guid = userElement.GetGuidAttribute();

					if (id == null || name == null)
					{
						throw new InvalidDataException();
					}

					Action<CoreModel.Entity> addCommentAction = null;
					var commentElements = GetCommentEntriesWhileProcessingChilds(userElement, null);
					if (commentElements.Any())
						addCommentAction = entity => this.AddComment(entity, null, commentElements);

					ProjectBuilder.RegisterUser(id, name, guid, addCommentAction);

					return true;
				}
			);
		}

		/// <summary>
		/// Registers colors by id; a foreground rgb value is required, while the background may be
		/// absent.
		/// </summary>
		private void ProcessColorsSection(SSDXElement sectionElement)
		{
			sectionElement.WithChildElementsDoWhile(childElement =>
				{
					if (!childElement.Name.Equals("color".NlsNeutral()))
					{
						System.Diagnostics.Debug.WriteLine("unexpected node ({0}) in {1}".NlsNeutral(), childElement.Name, sectionElement.Name);
						return true;
					}

					var id = childElement.GetStringAttributeNamed("id".NlsNeutral());
					var properties = this.GetEntityProperties(childElement, false);
					var foreground = childElement.GetStringAttributeNamed("rgb".NlsNeutral());
					var background = childElement.GetStringAttributeNamed("rgbBG".NlsNeutral());

					if (id == null || foreground == null) throw new InvalidDataException();

					this.ProjectBuilder.RegisterRgbColor(id, properties, foreground, background);

					return true;
				});
		}

		/// <summary>
		/// Creates the project itself from the main element with validated properties and a
		/// password hash. Its comment and default memo type are deferred until the media have been
		/// processed.
		/// </summary>
		private void ProcessProjectInfo(SSDXElement mainElement, Model.Core.WorkUnit wu)
		{
			var properties = this.GetEntityProperties(mainElement);

			if (properties.AuthorKey == null || !properties.CreatedIfValid().HasValue || properties.Guid == null) throw new InvalidDataException();

			var commentElements = GetCommentEntriesWhileProcessingChilds(mainElement);

			var durationMs = mainElement.GetIntegerAttributeNamed("lastPD".NlsNeutral());
			byte[] passwordHash = null;
			// Newer bundles carry the hash in the pass attribute, converted from hex. Otherwise
			// the hash is derived from the project guid, and a missing hash either way rejects the
			// bundle.
			if (this.TransferBundleProject.ExpectsPasswordHash)
			{
				var hash = mainElement.GetStringAttributeNamed("pass".NlsNeutral());
				if (!string.IsNullOrEmpty(hash)) passwordHash = Common.Content.PartialMD5.HexToBytes(hash, 16);
			}
			else
			{
				var protection = mainElement.GetStringAttributeNamed("prot".NlsNeutral());
				// ATTN prior to 7.1 ATLAS.ti changed some behavior concerning project protection, see bug description 26043 for details.
				passwordHash = Security.PasswordHelper.GetProjectPasswordHash(properties.Guid.Value, "");
			}
			if (passwordHash == null) throw new InvalidDataException();

			properties.AllowDuplicateCodings = this.TransferBundleProject.AllowDuplicateCodings;
			ProjectBuilder.AddProject(properties, durationMs ?? 0, passwordHash, wu);

			// The project comment may refer to contents, so it is attached only when
			// OnAllMediaContentProcessed runs.
			OnMediaContentProcessedActions.Add(() => this.AddComment(ProjectBuilder.CurrentProject, properties.CommentKey, commentElements));

			var defaultMemoTypeId = mainElement.GetStringAttributeNamed("defMemoType".NlsNeutral());
			if (defaultMemoTypeId != null)
				OnMediaContentProcessedActions.Add(() => this.ProjectBuilder.CurrentProject.DefaultMemoType = ProjectBuilder.GetMemoTypeForId(defaultMemoTypeId));
		}

		/// <summary>
		/// Runs every deferred project step, then lets the builder validate the users that carry
		/// comments.
		/// </summary>
		private void OnAllMediaContentProcessed()
		{
			foreach (var action in OnMediaContentProcessedActions) action();
			ProjectBuilder.ValidateAllUsersWithComments();
		}

		private void ValidateSourceMediaStructure()
		{
			TransferBundleProject.ValidateMediaStructure();
		}

		private void ProcessCoAuthorsSection(SSDXElement sectionElement)
		{
			sectionElement.WithChildElementsDoWhile(childElement =>
					{
						if (!childElement.Name.Equals("coAuthor".NlsNeutral()))
						{
							System.Diagnostics.Debug.WriteLine("unexpected node ({0}) in {1}".NlsNeutral(), childElement.Name, sectionElement.Name);
							return true;
						}

						var userId = childElement.GetStringAttributeNamed("user".NlsNeutral());

						ProjectBuilder.AddProjectCoauthor(userId);

						return true;
					});
		}

		/// <summary>
		/// Runs the action in an application work unit with the sanity check switched off; most
		/// section readers go through here.
		/// </summary>
		private void ExecuteWithoutValidation(Action<Model.Core.WorkUnit> action)
		{
			this.ApplicationSession.ExecuteWork(wu =>
			{
				wu.RequestedSanityCheck = Model.Core.WorkUnit.SanityCheck.None;
				action(wu);
			});
		}

		/// <summary>
		/// Reads data sources for bundles without a contents table. Each entry is connected to the
		/// bundle's media by location and hash and must describe itself completely.
		/// </summary>
		private void ProcessDataSourcesSection(SSDXElement sectionElement)
		{
			sectionElement.WithChildElementsDoWhile(childElement =>
				{
					if (!childElement.Name.Equals("dataSource".NlsNeutral()))
					{
						System.Diagnostics.Debug.WriteLine("unexpected node ({0}) in {1}".NlsNeutral(), childElement.Name, sectionElement.Name);
						return true;
					}

					var id = childElement.GetStringAttributeNamed("id".NlsNeutral());
					var location = childElement.GetStringAttributeNamed("loc".NlsNeutral());
					var ext = childElement.GetStringAttributeNamed("ext".NlsNeutral());
					var origLoc = childElement.GetStringAttributeNamed("origin".NlsNeutral());
					var mimeString = childElement.GetStringAttributeNamed("mime".NlsNeutral());
					var contentType = ProjectImport.ProjectImportHelper.MediaContentTypeFromMime(mimeString);
					var md5String = childElement.GetStringAttributeNamed("md5".NlsNeutral());
					var guid = childElement.GetGuidAttribute();

					if (id == null)
					{
						throw new InvalidDataException();
					}

					// A data source without loc gets no handle; this is only accepted when its
					// type is plain text, as checked by HasCompleteDescription.
					var sourceHandle = (location == null) ? null : this.TransferBundleProject.MediaContentHandleForDataSourceLocation(location, md5String);
					var mAccessor = this.TransferBundleProject.ConnectToMedium(sourceHandle, contentType);
					var entry = new DataSourceEntry(mAccessor, ext, origLoc, contentType, guid);
					if (!entry.HasCompleteDescription())
					{
						// An incomplete entry with no location or handle reports missing content
						// for that id; an incomplete entry that has both is rejected as invalid
						// data.
						if (location == null || sourceHandle == null)
						{
							throw new TransferBundleProjectProcessorException(string.Format("Content unavailable for data source: {0}".NlsNeutral(), id));
						}

						throw new InvalidDataException();
					}

					this.DataSourceEntries[id] = entry;
					return true;
				});
		}
	}
}
