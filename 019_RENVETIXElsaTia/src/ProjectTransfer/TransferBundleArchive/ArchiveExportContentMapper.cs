/*
 * Builds the entry table while a bundle is being exported. Each mapper call first asks the base
 * class for an existing entry and creates and registers a new one only when none is found.
 * Registration gives every entry an archive handle and a content identifier and stores it in
 * AllContentEntries under its relative archive path. The Zip and file-system variants add no
 * behaviour of their own.
 */
using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;

using static RENVETIX.ElsaTia.TransferBundle.TransferBundleProject;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive;

public class ZipBasedArchiveExportContentMapper : ArchiveExportContentMapper
{
	public ZipBasedArchiveExportContentMapper(ArchiveContentProvider archiveContentProvider) : base(archiveContentProvider)
	{
	}
}


public class FileSystemBasedArchiveExportContentMapper : ArchiveExportContentMapper
{
	public FileSystemBasedArchiveExportContentMapper(ArchiveContentProvider archiveContentProvider) : base(archiveContentProvider)
	{
	}
}

public abstract class ArchiveExportContentMapper : ArchiveContentMapper
{
	protected ArchiveExportContentMapper(ArchiveContentProvider archiveContentProvider) : base(archiveContentProvider)
	{
	}

	/// <summary>
	/// The base call receives no identifier, so the one passed in is applied here during
	/// registration.
	/// </summary>
	protected override SemanticArchiveContentEntry AddNewMainContentEntry(string dataSourceLocation, ArchiveContentElement contentElement, ContentIdentifier? contentIdentifier = null)
	{
		SemanticArchiveContentEntry contentEntry = base.AddNewMainContentEntry(dataSourceLocation, contentElement);

		RegisterContentEntry(contentEntry, contentIdentifier);

		return contentEntry;
	}

	/// <summary>
	/// Without an explicit identifier, one is made from the element's Length with a null byte
	/// array. Registering a second entry with the same relative path replaces the first one in
	/// AllContentEntries.
	/// </summary>
	private void RegisterContentEntry(SemanticArchiveContentEntry contentEntry, ContentIdentifier? contentIdentifier = null)
	{
		contentEntry.Handle = ArchiveContentProvider.CreateArchiveMediaContentHandle(contentEntry.ContentElement);
		contentEntry.Handle.SetContentIdentifier(contentIdentifier ?? new ContentIdentifier(contentEntry.ContentElement.Length, (byte[])null));

		AllContentEntries[contentEntry.ContentElement.RelativeArchivePath] = contentEntry;
	}

	#region Main content handling

	/// <summary>
	/// The base lookup fills contentId and contentIdentifier even when it finds nothing, and this
	/// method uses both to create "contents/&lt;contentId&gt;/content". Setting hasBeenCreated
	/// makes AddMainContent copy the data.
	/// </summary>
	protected override SemanticArchiveContentEntry GetOrCreateMainContentEntry(MediaAccessor mediaAccessor, out ContentIdentifier contentIdentifier, out string contentId, out bool hasBeenCreated)
	{
		SemanticArchiveContentEntry contentEntry = base.GetOrCreateMainContentEntry(mediaAccessor, out contentIdentifier, out contentId, out hasBeenCreated);
		if (contentEntry != null)
			return contentEntry;

		hasBeenCreated = true;

		ArchiveContentElement contentElement = ArchiveContentProvider.CreateMainContentElement(contentId);

		return AddNewMainContentEntry(contentId, contentElement, contentIdentifier);
	}

	#endregion Main content handling

	#region Attachment content handling

	internal override SemanticArchiveContentEntry GetOrCreateSubContentEntry(SemanticArchiveContentEntry baseEntry,
		ArchiveContentElement subContentElementCandidate, out bool hasBeenCreated)
	{
		// An entry that is already known is still linked to this baseEntry through AddChild, but
		// it is not registered or copied again.
		SemanticArchiveContentEntry contentEntry = base.GetOrCreateSubContentEntry(baseEntry, subContentElementCandidate, out hasBeenCreated);
		if (contentEntry != null)
		{
			baseEntry.AddChild(contentEntry);
			return contentEntry;
		}

		hasBeenCreated = true;

		contentEntry = baseEntry.AddChild(subContentElementCandidate);
		RegisterContentEntry(contentEntry);

		return contentEntry;
	}

	/// <summary>
	/// Returning null tells AddAttachmentContent to skip the copy. A new attachment takes its
	/// identifier from the source reader rather than from the element length.
	/// </summary>
	internal override SemanticArchiveContentEntry CreateAttachmentEntryIfNotPresent(SemanticArchiveContentEntry baseEntry, string componentName, IContentReadAccess readAccessor)
	{
		ArchiveContentElement attachmentContentElement = ArchiveContentProvider.CreateMainContentAttachmentElement(baseEntry.ContentElement, componentName);

		if (baseEntry.AlreadyContainsAttachment(attachmentContentElement))
			return null;

		SemanticArchiveContentEntry contentEntry = baseEntry.AddAttachment(attachmentContentElement);

		ContentIdentifier contentIdentifier = readAccessor.GetContentIdentifier();

		RegisterContentEntry(contentEntry, contentIdentifier);

		return contentEntry;
	}

	#endregion Attachment content handling
}
