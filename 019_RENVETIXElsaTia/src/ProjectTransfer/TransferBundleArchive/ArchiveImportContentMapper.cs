/*
 * Builds the entry table for an existing bundle by scanning every archive element once, during
 * construction. Each element is classified by its path: document folders, shared sub contents,
 * model files ending in .aprx or .hprx, or word lists. Every resulting entry is registered under
 * its relative archive path with an archive handle. The scan stops as soon as integrity is no
 * longer Ok, so a damaged bundle leaves a partial table.
 */
using System;

using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;

using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Export;
using static RENVETIX.ElsaTia.TransferBundle.TransferBundleProject;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive
{
	public class ZipBasedArchiveImportContentMapper : ArchiveImportContentMapper
	{
		public ZipBasedArchiveImportContentMapper(ArchiveContentProvider archiveContentProvider) : base(archiveContentProvider)
		{
		}
	}

	public class FileSystemBasedArchiveImportContentMapper : ArchiveImportContentMapper
	{
		public FileSystemBasedArchiveImportContentMapper(ArchiveContentProvider archiveContentProvider) : base(archiveContentProvider)
		{
		}
	}

	public abstract class ArchiveImportContentMapper : ArchiveContentMapper
	{
		#region Construction

		protected ArchiveImportContentMapper(ArchiveContentProvider archiveContentProvider)
			: base(archiveContentProvider)
		{
			// The provider must already be able to enumerate its elements when the mapper is
			// constructed, because the whole scan happens here.
			CacheEntries();
		}
		#endregion Construction

		protected void CacheEntries()
		{
			ArchiveContentProvider.WithAllContentElementsDoWhile(contentElement =>
			{
				ProcessNextContentElement(contentElement);

				return IsIntegrityOk;
			});
		}

		/// <summary>
		/// The checks run in a fixed order, so a ".aprx" file inside a "contents" folder is treated
		/// as document content and not as a model entry. Word lists are only collected, never
		/// registered, and an entry is skipped if mapping it broke integrity.
		/// </summary>
		private void ProcessNextContentElement(ArchiveContentElement contentElement)
		{
			SemanticArchiveContentEntry newContentEntry = null;

			if (ArchiveContentProvider.IsMainContentRelated(contentElement))
				newContentEntry = MapDocumentEntry(contentElement);
			else if (ArchiveContentProvider.IsSubContentRelated(contentElement))
			{
				newContentEntry = SemanticArchiveContentEntry.NewForMainContent(contentElement);
				newContentEntry.Handle = ArchiveContentProvider.CreateArchiveMediaContentHandle(contentElement);
			}
			else if (contentElement.Name.EndsWith(".aprx".NlsNeutral(), StringComparison.OrdinalIgnoreCase) || contentElement.Name.EndsWith(".hprx".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
				newContentEntry = MapModelEntry(contentElement);
			else if (ArchiveContentProvider.IsWordListRelated(contentElement))
				WordListEntries.Add(contentElement);

			if (newContentEntry == null || !IsIntegrityOk)
				return;

			RegisterContentEntry(newContentEntry);
		}

		/// <summary>
		/// Attachments may come before their main document in the enumeration. For example,
		/// "contents/abc/notes.txt" seen first creates a placeholder for "abc" with no element, and
		/// "contents/abc/content.bin" seen later fills that placeholder in. Paths of any other
		/// depth are ignored.
		/// </summary>
		private SemanticArchiveContentEntry MapDocumentEntry(ArchiveContentElement contentElement)
		{
			string[] pathComponents = contentElement.PathComponents;
			if (pathComponents.Length != 3)
				return null;

			string contentId = pathComponents[1];
			MainContentEntries.TryGetValue(contentId, out SemanticArchiveContentEntry contentEntry);

			SemanticArchiveContentEntry newEntry;
			if (ArchiveContentProvider.IsMainContentComponent(contentElement))
			{
				if (contentEntry == null)
					contentEntry = AddNewMainContentEntry(contentId, contentElement);
				else
					contentEntry.ContentElement = contentElement;

				newEntry = contentEntry;
			}
			else
			{
				if (contentEntry == null)
					contentEntry = AddNewMainContentEntry(contentId, null);

				newEntry = contentEntry.AddChild(contentElement);
			}

			return newEntry;
		}

		/// <summary>
		/// Import passes no identifier, so each entry's identifier is built from the element Length
		/// with a null byte array.
		/// </summary>
		private void RegisterContentEntry(SemanticArchiveContentEntry newContentEntry, ContentIdentifier? contentIdentifier = null)
		{
			newContentEntry.Handle = ArchiveContentProvider.CreateArchiveMediaContentHandle(newContentEntry.ContentElement);
			newContentEntry.Handle.SetContentIdentifier(contentIdentifier ?? new ContentIdentifier(newContentEntry.ContentElement.Length, (byte[])null));

			AllContentEntries[newContentEntry.ContentElement.RelativeArchivePath] = newContentEntry;
		}
	}
}
