/*
 * Indexes the semantic entries of a transfer bundle: the single model entry, main content entries
 * keyed by content id, content entries keyed by location, and the word list elements. Subclasses
 * fill these tables. This base class does the lookups and, for bundles opened for writing,
 * registers the model and word list elements. ClearCaches replaces each table and drops the model
 * entry so that the mapper can be filled again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Export;
using RENVETIX.ElsaTia.TransferBundle;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive
{
	public  abstract class ArchiveContentMapper
	{
		public ArchiveContentProvider ArchiveContentProvider { get; }
		public bool IsIntegrityOk => (Integrity == BundleIntegrity.Ok);

		public BundleIntegrity Integrity { get; protected set; }
		public TransferBundleProject.SemanticArchiveContentEntry ModelEntry { get; protected set; }

		/// <summary>
		/// Keyed by relative archive location, and read by the location lookups and the sub-content
		/// lookup.
		/// </summary>
		protected Dictionary<string, TransferBundleProject.SemanticArchiveContentEntry> AllContentEntries = new Dictionary<string, TransferBundleProject.SemanticArchiveContentEntry>();
		public IReadOnlyCollection<TransferBundleProject.SemanticArchiveContentEntry> PublicMainContentEntries => MainContentEntries.Values;
		/// <summary>
		/// Keyed by content id, which is the reference id built from the content hash and size.
		/// </summary>
		protected Dictionary<string, TransferBundleProject.SemanticArchiveContentEntry>  MainContentEntries = new Dictionary<string, TransferBundleProject.SemanticArchiveContentEntry>();
		public IReadOnlyCollection<ArchiveContentElement> PublicWordListEntries => WordListEntries;
		protected List<ArchiveContentElement> WordListEntries = new List<ArchiveContentElement>();

		protected ArchiveContentMapper(ArchiveContentProvider archiveContentProvider)
		{
			ArchiveContentProvider = archiveContentProvider;
		}

		internal void ClearCaches()
		{
			AllContentEntries = new Dictionary<string, TransferBundleProject.SemanticArchiveContentEntry>();
			ModelEntry = null;
			MainContentEntries = new Dictionary<string, TransferBundleProject.SemanticArchiveContentEntry>();
			WordListEntries = new List<ArchiveContentElement>();
		}

		internal void InitializeModelEntry(ArchiveContentElement modelElement)
		{
			// A mapper for read access does not register the model here.
			if (ArchiveContentProvider.ForReadAccess)
				return;

			MapModelEntry(modelElement);
		}

		protected TransferBundleProject.SemanticArchiveContentEntry MapModelEntry(ArchiveContentElement contentElement)
		{
			// A second model entry does not replace the first. Instead it sets Integrity to
			// DuplicateModel and returns null, so IsIntegrityOk becomes false.
			if (ModelEntry != null) {
				Integrity = BundleIntegrity.DuplicateModel;
				return null;
			}

			ModelEntry = TransferBundleProject.SemanticArchiveContentEntry.NewForModel(contentElement);
			return ModelEntry;
		}

		protected virtual TransferBundleProject.SemanticArchiveContentEntry AddNewMainContentEntry(string contentId, ArchiveContentElement contentElement,
			ContentIdentifier? contentIdentifier = null)
		{
			var entry = TransferBundleProject.SemanticArchiveContentEntry.NewForMainContent(contentElement);
			// An existing entry with the same content id is overwritten by the indexer, not
			// rejected.
			MainContentEntries[contentId] = entry;
			return entry;
		}

		internal virtual TransferBundleProject.SemanticArchiveContentEntry GetOrCreateMainContentEntry(MediaAccessor mediaAccessor, out bool hasBeenCreated)
		{
			return GetOrCreateMainContentEntry(mediaAccessor, out ContentIdentifier contentIdentifier, out string contentId, out hasBeenCreated);
		}

		protected virtual TransferBundleProject.SemanticArchiveContentEntry GetOrCreateMainContentEntry(MediaAccessor mediaAccessor,
			out ContentIdentifier contentIdentifier, out string contentId, out bool hasBeenCreated)
		{
			// The content id comes from the main stream's hash and size, so identical content
			// reached through different accessors maps to the same key. This base version only
			// looks up the id, reports that nothing was created, and returns null when the id is
			// absent.
			var readAccessor = mediaAccessor.GetMainAccess();
			contentIdentifier = readAccessor.GetContentIdentifier();

			contentId =
				ModelMapper.ContentEntry.GetReferenceIdAttributeValue(contentIdentifier.GetHashString(),
				contentIdentifier.Size);

			TransferBundleProject.SemanticArchiveContentEntry entry = null;
			MainContentEntries.TryGetValue(contentId, out entry);
			hasBeenCreated = false;
			return entry;
		}

		internal virtual TransferBundleProject.SemanticArchiveContentEntry GetOrCreateSubContentEntry(
			TransferBundleProject.SemanticArchiveContentEntry baseEntry, ArchiveContentElement subContentElementCandidate,
			out bool hasBeenCreated)
		{
			TransferBundleProject.SemanticArchiveContentEntry entry = null;
			// Sub-content is looked up by the candidate's relative path in the table of all
			// entries. baseEntry is not consulted here.
			AllContentEntries.TryGetValue(subContentElementCandidate.RelativeArchivePath, out entry);
			hasBeenCreated = false;
			return entry;
		}

		internal virtual TransferBundleProject.SemanticArchiveContentEntry CreateAttachmentEntryIfNotPresent(
			TransferBundleProject.SemanticArchiveContentEntry baseEntry, string componentName, IContentReadAccess readAccessor)
		{
			// The base mapper creates no attachments and returns null.
			return null;
		}

		public TransferBundleProject.SemanticArchiveContentEntry GetContentEntry(MediaContentHandle handle)
		{
			return GetContentEntryByLocation(handle.ContentLocation);
		}

		public TransferBundleProject.SemanticArchiveContentEntry GetContentEntryByLocation(string contentLocation)
		{
			AllContentEntries.TryGetValue(contentLocation, out TransferBundleProject.SemanticArchiveContentEntry entry);
			return entry;
		}

		public TransferBundleProject.SemanticArchiveContentEntry FindExistingAttachment(string nameOfAttachmentEntry, 
			ContentIdentifier contentIdentifier)
		{
			foreach (var mainEntry in MainContentEntries.Values) {
				// An attachment matches on size and a case-insensitive name only, and the content
				// hash is not compared. The first match found across main entries, in dictionary
				// order, is returned.
				var attachment = mainEntry.Attachments.FirstOrDefault(att => (att.Handle.ContentsSize == contentIdentifier.Size) &&
					att.Name.Equals(nameOfAttachmentEntry, StringComparison.OrdinalIgnoreCase));
				if (attachment != null)
					return attachment;
			}

			return null;
		}

		public TransferBundleProject.SemanticArchiveContentEntry GetMainContentEntryByLocation(string contentLocation)
		{
			MainContentEntries.TryGetValue(contentLocation, out TransferBundleProject.SemanticArchiveContentEntry entry);
			return entry;
		}

		/// <summary>
		/// Lookup within all registered content entries.
		/// </summary>
		public ArchiveContentElement GetContentElement(MediaContentHandle handle)
		{
			var entry = GetContentEntry(handle);
			return entry?.ContentElement;
		}

		internal void RegisterNewWordListElement(ArchiveContentElement wordListContentElement)
		{
			// Only mappers for write access collect word list elements.
			if (ArchiveContentProvider.ForReadAccess)
				return;

			WordListEntries.Add(wordListContentElement);
		}
	}
}
