/*
 * Describes how a transfer-bundle archive is laid out and gives other code stream access to its
 * entries, either for reading an existing bundle or for filling a new one. Document data sits
 * under "contents/<id>/content…", with attachments in the same folder, shared items under
 * "subContents", word lists under "wordlists" and the model file at the root. Derived classes
 * supply the actual elements through CreateContentElement and WithAllContentElementsDoWhile, and
 * they also set ContentMapper and Integrity. The Add… methods ask ContentMapper for an entry and
 * copy data only into entries it reports as newly created. The IContentProvider part accepts only
 * ArchiveFile handles, and the mode chosen at construction decides whether reading or writing
 * streams is allowed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using RENVETIX.ElsaTia.Common;

using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;

using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Export;

using RENVETIX.ElsaTia.TransferBundle;
using static RENVETIX.ElsaTia.TransferBundle.TransferBundleProject;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive;

public abstract class ArchiveContentProvider : IContentProvider
{
	/// <summary>
	/// The main document of a content folder is the element whose third path component starts with
	/// this prefix; see IsMainContentComponent.
	/// </summary>
	private const string MainContentEntryName = "content";
	private const string DocumentsBaseEntryName = "contents";
	private const string LegacyDocumentsBaseEntryName = "documents";
	/// <summary>
	/// Both the current and the older folder name are accepted when classifying elements, but new
	/// main content is always created under "contents".
	/// </summary>
	private static readonly string[] DocumentsBaseEntryNames = { "contents", "documents" };
	private const string SubContentsBaseEntryName = "subContents";

	private const string WordListsBaseEntryName = "wordlists";
	private const string WordListsEntryFileExtension = ".xml";

	/// <summary>
	/// The mode is fixed for the provider's lifetime: WithContentReadStreamDo throws unless it is
	/// true, and WithContentWriteStreamDo throws unless it is false.
	/// </summary>
	protected ArchiveContentProvider(bool forReadAccess)
	{
		ForReadAccess = forReadAccess;
	}

	/// <summary>
	/// Set by derived classes; InitializeNewModelEntry, the Add… methods and every handle lookup
	/// dereference it, so it must be assigned before any of them run.
	/// </summary>
	public ArchiveContentMapper ContentMapper { get; protected set; }

	public BundleIntegrity Integrity { get; protected set; }

	public bool IsIntegrityOk => Integrity == BundleIntegrity.Ok;

	public bool ForReadAccess { get; }

	public virtual string ArchiveFilePathName => null;

	public abstract char PathSeparator { get; }

	/// <summary>
	/// Joins the components with PathSeparator and adds a separator only when the text so far does
	/// not already end with one; with '/', ("contents", "abc", "content") gives
	/// "contents/abc/content" and ("a/", "b") gives "a/b". A null or empty array yields an empty
	/// string.
	/// </summary>
	public string PathAppend(params string[] pathComponents)
	{
		if (pathComponents == null || pathComponents.Length < 1)
			return String.Empty;

		string result = pathComponents[0];
		for (int i = 1; i < pathComponents.Length; i++)
		{
			if (result.Last() != PathSeparator)
				result += PathSeparator;
			result += pathComponents[i];
		}

		return result;
	}

	/// <summary>
	/// Returns null for null or empty input; empty pieces are dropped, so "/contents//abc/" becomes
	/// ["contents", "abc"].
	/// </summary>
	public string[] SplitRelativePath(string fullName)
	{
		if (String.IsNullOrEmpty(fullName))
			return null;

		return fullName.Split(PathSeparator, StringSplitOptions.RemoveEmptyEntries).ToArray();
	}

	public abstract void WithAllContentElementsDoWhile(Func<ArchiveContentElement, bool> action);

	public abstract bool OpenArchive();

	public abstract bool ReleaseArchive();

	public virtual void ConsolidateArchive(bool aborted)
	{
	}

	/// <summary>
	/// True for any element at least two levels deep whose first folder matches "contents" or
	/// "documents", ignoring case, so attachments in a content folder count as well as the main
	/// document.
	/// </summary>
	public bool IsMainContentRelated(ArchiveContentElement contentElement)
	{
		string[] pathComponents = contentElement.PathComponents;
		if (pathComponents == null || pathComponents.Length < 2)
			return false;

		string firstComponent = pathComponents[0];
		return DocumentsBaseEntryNames.Any(basPath => firstComponent.Equals(basPath, StringComparison.OrdinalIgnoreCase));
	}

	/// <summary>
	/// Only an element exactly three levels deep can qualify, and the match is a prefix test:
	/// "contents/abc/content.pdf" passes, while "contents/abc/notes.txt" does not.
	/// </summary>
	public bool IsMainContentComponent(ArchiveContentElement contentElement)
	{
		string[] pathComponents = contentElement.PathComponents;
		if (pathComponents == null || pathComponents.Length != 3)
			return false;

		return pathComponents[2].StartsWith(MainContentEntryName, StringComparison.OrdinalIgnoreCase);
	}

	public bool IsSubContentRelated(ArchiveContentElement contentElement)
	{
		string[] pathComponents = contentElement.PathComponents;
		if (pathComponents == null || pathComponents.Length < 2)
			return false;

		return pathComponents[0].Equals(SubContentsBaseEntryName, StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>
	/// Requires both the "wordlists" top folder and an ".xml" file name; the folder depth beneath
	/// it is not checked.
	/// </summary>
	public bool IsWordListRelated(ArchiveContentElement contentElement)
	{
		string[] pathComponents = contentElement.PathComponents;
		if (pathComponents == null || pathComponents.Length < 2)
			return false;

		return
			pathComponents[0].Equals(WordListsBaseEntryName, StringComparison.OrdinalIgnoreCase)
			&& contentElement.Name.EndsWith(WordListsEntryFileExtension, StringComparison.OrdinalIgnoreCase);
	}

	internal virtual string GetElementRelativePath(string fullName)
	{
		return fullName;
	}

	internal MediaContentHandle CreateArchiveMediaContentHandle(ArchiveContentElement contentElement)
	{
		return new MediaContentHandle(MediaContentLocationType.ArchiveFile)
		{
			ContentLocation = contentElement.RelativeArchivePath
		};
	}

	/// <summary>
	/// If the derived class returns no element for "project.aprx", the mapper is left untouched.
	/// </summary>
	internal void InitializeNewModelEntry()
	{
		ArchiveContentElement contentElement = CreateContentElement("project.aprx".NlsNeutral());
		if (contentElement == null)
			return;

		ContentMapper.InitializeModelEntry(contentElement);
	}

	private ArchiveContentElement CreateContentElement(string relativeComponentName)
	{
		return CreateContentElement(new[] { relativeComponentName });
	}


	/// <summary>
	/// An entry that already existed is returned unchanged, so the same media is copied at most
	/// once. A new entry is either flagged as excluded, with nothing copied, or filled from the
	/// accessor's main access.
	/// </summary>
	internal SemanticArchiveContentEntry AddMainContent(MediaAccessor mediaAccessor, bool excludeContent)
	{
		SemanticArchiveContentEntry contentEntry = ContentMapper.GetOrCreateMainContentEntry(mediaAccessor, out bool hasBeenCreated);

		if (hasBeenCreated)
		{
			if (excludeContent)
				contentEntry.ContentIsExcluded = true;
			else
				EstablishContentOn(contentEntry, mediaAccessor);
		}

		return contentEntry;
	}

	/// <summary>
	/// A null from the mapper means the attachment is already present, so no copy is made.
	/// </summary>
	internal void AddAttachmentContent(SemanticArchiveContentEntry baseEntry, string componentName, IContentReadAccess readAccessor)
	{
		SemanticArchiveContentEntry contentEntry = ContentMapper.CreateAttachmentEntryIfNotPresent(baseEntry, componentName, readAccessor);

		if (contentEntry == null)
			return;

		EstablishContentOn(contentEntry, readAccessor);
	}

	/// <summary>
	/// The element path is derived from the reader's component name, giving
	/// "subContents/&lt;name&gt;"; content is copied only when the mapper reports the entry as new.
	/// </summary>
	internal void AddSubContent(SemanticArchiveContentEntry baseEntry, IContentReadAccess readAccessor)
	{
		ArchiveContentElement subContentElement = CreateSubContentElement(readAccessor);

		SemanticArchiveContentEntry contentEntry = ContentMapper.GetOrCreateSubContentEntry(baseEntry, subContentElement, out bool hasBeenCreated);

		if (hasBeenCreated)
			EstablishContentOn(contentEntry, readAccessor);
	}

	internal ArchiveContentElement PrepareWordListElement(WordList wordList)
	{
		string[] newPathComponents = GetWordListPathElements(wordList);
		ArchiveContentElement newContentElement = CreateContentElement(newPathComponents);

		ContentMapper.RegisterNewWordListElement(newContentElement);

		return newContentElement;
	}

	/// <summary>
	/// Every list type other than StopList goes to "golists", so a stop list with id G becomes
	/// "wordlists/stoplists/&lt;formatted G&gt;.xml".
	/// </summary>
	private string[] GetWordListPathElements(WordList wordList)
	{
		string listsCategory = wordList.ListType == WordListType.StopList ? "stoplists" : "golists";
		string wordListFileIdName = ModelMapper.GetFormattedGuid(wordList.Id) + WordListsEntryFileExtension;

		return new[] { WordListsBaseEntryName, listsCategory, wordListFileIdName };
	}

	private IContentAccess GetContentWriteAccess(SemanticArchiveContentEntry contentEntry)
	{
		return GetContentAccess(contentEntry.Handle);
	}

	protected virtual void EstablishContentOn(SemanticArchiveContentEntry contentEntry, MediaAccessor mediaAccessor)
	{
		IContentReadAccess contentAccess = mediaAccessor.GetMainAccess();
		EstablishContentOn(contentEntry, contentAccess);
	}

	/// <summary>
	/// Writing goes through a ContentAccessor built on the entry's Handle, so the entry must
	/// already have a handle when this runs.
	/// </summary>
	private void EstablishContentOn(SemanticArchiveContentEntry contentEntry, IContentReadAccess readAccessor)
	{
		IContentAccess toAccessor = GetContentWriteAccess(contentEntry);
		readAccessor.CopyTo(toAccessor);
	}

	internal ArchiveContentElement CreateMainContentElement(string contentId)
	{
		string[] newPathComponents = GetMainContentPathElements(contentId);
		return CreateContentElement(newPathComponents);
	}

	private string[] GetMainContentPathElements(string contentId)
	{
		return new[] { DocumentsBaseEntryName, contentId, MainContentEntryName };
	}

	private ArchiveContentElement CreateSubContentElement(IContentReadAccess readAccessor)
	{
		string subComponentName = readAccessor.GetComponentName();
		string[] newPathComponents = GetSubContentPathElements(subComponentName);
		return CreateContentElement(newPathComponents);
	}

	internal string[] GetSubContentPathElements(string subComponentName)
	{
		return new[] { SubContentsBaseEntryName, subComponentName };
	}

	/// <summary>
	/// The element is built only to compute its RelativeArchivePath for the lookup, and the result
	/// is null-able, depending on what the mapper holds.
	/// </summary>
	internal SemanticArchiveContentEntry GetExistingEntryForChildLocation(string relativeLocation)
	{
		string[] newPathComponents = GetSubContentPathElements(relativeLocation);
		ArchiveContentElement subContentElement = CreateContentElement(newPathComponents);

		return ContentMapper.GetContentEntryByLocation(subContentElement.RelativeArchivePath);
	}

	/// <summary>
	/// Appends componentName to the base element's FolderPathComponents, so an attachment lands in
	/// the same folder as the element it belongs to.
	/// </summary>
	internal ArchiveContentElement CreateMainContentAttachmentElement(ArchiveContentElement contentElement, string componentName)
	{
		string[] pathComponents = contentElement.FolderPathComponents.ConcatWith(componentName).ToArray();

		return CreateContentElement(pathComponents);
	}

	internal SemanticArchiveContentEntry GetExistingEntryForAttachmentNamed(SemanticArchiveContentEntry baseEntry, string relativeLocation)
	{
		ArchiveContentElement contentElement = CreateMainContentAttachmentElement(baseEntry.ContentElement, relativeLocation);
		return ContentMapper.GetContentEntryByLocation(contentElement.RelativeArchivePath);
	}

	internal SemanticArchiveContentEntry FindExistingEntryForAttachmentNamed(string relativeLocation, ContentIdentifier contentIdentifier)
	{
		return ContentMapper.FindExistingAttachment(relativeLocation, contentIdentifier);
	}

	protected abstract ArchiveContentElement CreateContentElement(string[] relativePathComponents);

	#region IContentProvider implementation

	/// <summary>
	/// ArchiveFile is the only accepted location type; handles of any other type are refused by the
	/// location-type checks below.
	/// </summary>
	private readonly MediaContentLocationType[] _SupportedLocationTypes = new[] { MediaContentLocationType.ArchiveFile };

	MediaContentLocationType[] IContentProviderBase.SupportedLocationTypes => _SupportedLocationTypes;
	string IContentProviderBase.ContentBaseLocation => null;

	/// <summary>
	/// This checks only the handle's location type and does not test whether an archive entry is
	/// actually behind it.
	/// </summary>
	bool IContentProviderBase.ContentExists(MediaContentHandle mediaContentHandle) => this.SupportsLocationTypeOn(mediaContentHandle);

	public bool IsMissingContentHandle(MediaContentHandle handle) => false;

	public IContentReadAccess[] FindAllContents(ContentIdentifier contentId) => throw new NotSupportedException();

	string IContentProviderBase.GetContentFilename(MediaContentHandle handle) => throw new NotSupportedException();

	/// <summary>
	/// The answer stays null when the handle's location type is supported but the mapper has no
	/// entry for it.
	/// </summary>
	string IContentProviderBase.GetComponentName(MediaContentHandle handle)
	{
		string answer = null;
		this.IfLocationTypeIsSupportedDoOtherwiseRaiseException(handle, () =>
		{
			SemanticArchiveContentEntry contentEntry = ContentMapper.GetContentEntry(handle);
			if (contentEntry != null)
				answer = contentEntry.Name;
		});
		return answer;
	}

	public void SetContentIdentifier(IContentReadAccess accessor, ContentIdentifier contentIdentifier)
	{
		Common.Contract.RequiresNotNull(accessor, nameof(accessor));
		accessor.Handle.SetContentIdentifier(contentIdentifier);
	}

	public void WithFileBasedReadStreamDo(MediaContentHandle mediaContentHandle, Action<Stream, FileInfo> action) => throw new NotSupportedException("File based access is currently not supported for this location".NlsNeutral());

	public void WithReadableFileDo(IContentReadAccess accessor, Action<FileInfo> action)
	{
		accessor.WithTemporaryFileCopyDo(action);
	}

	public bool IsWithReadableFileBetterThanWithContentReadStreamDo(IContentReadAccess accessor) => false;

	string IContentProviderBase.GetDiagnosticString(IContentAccessorBase contentAccessor) => "Project Transfer - Unsupported content location".NlsNeutral();

	public IContentReadAccess GetReadContentAccess(MediaContentHandle handle) => new ReadContentAccessor(handle, this);

	/// <summary>
	/// A missing element raises TransferBundleProjectException through SignalMissingArchiveEntry
	/// before Open is reached. The stream is disposed as soon as the action returns, so the action
	/// must not keep it.
	/// </summary>
	public void WithContentReadStreamDo(MediaContentHandle handle, Action<Stream> action)
	{
		if (!ForReadAccess)
			throw new InvalidOperationException("this operation is not allowed in create mode".NlsNeutral());

		this.IfLocationTypeIsSupportedDoOtherwiseRaiseException(handle, () =>
		{
			ArchiveContentElement contentElement = ContentMapper.GetContentElement(handle);
			if (contentElement == null)
				SignalMissingArchiveEntry(handle.ContentLocation);

			using (Stream stream = contentElement.Open())
				action(stream);
		});
	}

	System.IO.Stream IReadContentProvider.GetContentReadStream(MediaContentHandle handle)
	{
		throw new System.NotSupportedException();
	}

	public IContentAccess GetContentAccess(MediaContentHandle handle) => new ContentAccessor(handle, this);

	/// <summary>
	/// Re-wraps the handle of the given read/write accessor in a new ReadContentAccessor bound to
	/// this provider.
	/// </summary>
	public IContentReadAccess GetReadContentAccess(IContentAccess readWriteAccessor)
	{
		Common.Contract.RequiresNotNull(readWriteAccessor, nameof(readWriteAccessor));
		return GetReadContentAccess(readWriteAccessor.Handle);
	}

	/// <summary>
	/// This is the create-mode counterpart of WithContentReadStreamDo, with the same missing-entry
	/// error and the same rule that the stream is disposed after the action.
	/// </summary>
	public void WithContentWriteStreamDo(MediaContentHandle handle, Action<Stream> action)
	{
		if (ForReadAccess)
			throw new InvalidOperationException("this operation is not allowed in read only mode".NlsNeutral());

		this.IfLocationTypeIsSupportedDoOtherwiseRaiseException(handle, () =>
		{
			ArchiveContentElement contentElement = ContentMapper.GetContentElement(handle);
			if (contentElement == null)
				SignalMissingArchiveEntry(handle.ContentLocation);

			using (Stream stream = contentElement.Open())
				action(stream);
		});
	}

	public IContentAccess PrepareNewContent() => throw new NotSupportedException();

	public IContentAccess PrepareNewContent(string componentName, ContentIdentifier contentId, bool mayUseInternalContent) => throw new NotSupportedException();

	public void RegisterWriteAccess(IContentAccess accessor)
	{
		/* Nothing to do */
	}

	public void DestroyContent(MediaContentHandle handle)
	{
		throw new NotSupportedException();
	}

	/// <summary>
	/// The component name appears in the exception message so that the failing archive path can be
	/// identified.
	/// </summary>
	private void SignalMissingArchiveEntry(string componentName)
	{
		throw new TransferBundleProjectException(String.Format("Archive entry \"{0}\" is missing".NlsNeutral(), componentName));
	}

	#endregion IContentProvider implementation
}
