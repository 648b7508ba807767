/*
 * Exports a project's data and media either into a folder or into a zip bundle file, as the two
 * concrete forms of CreateProjectArchiveAction. Each subclass supplies the content provider that
 * the base opens as a TransferBundleProject, plus its own path checks. The base calls
 * PreCheckIfArchiveIsUsable while checking rules and CheckIfArchiveIsUsable at the start of
 * execution, and it reports execution exceptions through HandleExceptionOnExecute. During
 * execution the base builds a MediaContentWriter, which adds every medium of documents, memos and
 * comments to the archive. The writer records each new entry in the shared ModelMapper, and
 * ModelWriter then uses that mapper to write the model.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.BusinessFramework.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.TransferBundle;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Export;

/// <summary>
/// Writes a project archive and all its content of to a file-system-based structure.
/// </summary>
public class CreateFileSystemBasedProjectArchiveAction : CreateProjectArchiveAction
{
	#region Fields
	private string _TargetFolder;
	private bool _TryHardLinks;
	#endregion

	#region Properties
	public string TargetFolder
	{
		get => _TargetFolder;
		set => _TargetFolder = value;
	}

	/// <summary>
	/// In the shown code this flag only decides whether PreCheckIfArchiveIsUsable requires an
	/// existing target folder.
	/// </summary>
	public bool TryHardLinks
	{
		get => _TryHardLinks;
		set => _TryHardLinks = value;
	}
	#endregion

	#region Inherited behavior

	/// <summary>
	/// Assigns <see cref="TargetFolder"/>. 
	/// </summary>
	public CreateFileSystemBasedProjectArchiveAction(ProjectSession projectSession, string targetFolder)
		: base(projectSession, null)
	{
		_TargetFolder = targetFolder;
		// Because this defaults to true, the target folder must already exist before rule checks
		// pass.
		TryHardLinks = true;
	}

	protected override ArchiveContentProvider CreateContentProvider()
	{
		return new FileSystemBasedArchiveContentProvider(TargetFolder, false);
	}

	protected override bool PreCheckIfArchiveIsUsable()
	{
		if (TryHardLinks) {
			// A null, empty or missing folder adds InvalidBundlePath and returns false, so the
			// base skips opening the archive during rule checks.
			if (string.IsNullOrEmpty(TargetFolder) || !Directory.Exists(TargetFolder)) {
				ValidationErrors.Add(new InvalidBundlePath());
				return false;
			}
		}

		return true;
	}
	#endregion
}

/// <summary>
/// Writes a project archive and all its content to a bundle file.
/// </summary>
public class CreateTransferBundleProjectAction : CreateProjectArchiveAction
{
	#region Fields
	/// <summary>
	/// Win32 disk-full codes, matched against the low 16 bits of an exception's HResult.
	/// </summary>
	private const int ErrorHandleDiskFull = 39;
	private const int ErrorDiskFull = 112;

	private string _BundlePath;
	#endregion

	#region Types

	/// <inheritdoc/>
	private class NotEnoughSpaceOnDrive : ValidationError
	{
		private string Drive;

		/// <inheritdoc/>
		public NotEnoughSpaceOnDrive(string drive)
		{
			Drive = drive;
		}

		/// <inheritdoc/>
		public override UiString DefaultErrorText =>
			(UiString)string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__There_is_not_enough_space_on_the_drive_〳0〵, Drive);
	}
	#endregion

	#region Properties

	/// <inheritdoc/>
	public string BundlePath
	{
		get => _BundlePath;
		set
		{
			// Setting a new path clears earlier validation results and disposes any archive
			// already opened, so the next check opens one for the new path.
			_BundlePath = value;
			OnBundlePathChanged();
		}
	}
	#endregion

	#region Inherited behavior

	/// <summary>
	/// Assigns <see cref="BundlePath"/>.
	/// </summary>
	public CreateTransferBundleProjectAction(ProjectSession projectSession, string bundlePath,
		ProjectBundleInfo projectBundleInfo = null)
		: base(projectSession, projectBundleInfo)
	{
		// Goes through the setter, so construction also clears validation results.
		BundlePath = bundlePath;
	}

	protected override ArchiveContentProvider CreateContentProvider()
	{
		return new ZipBasedArchiveContentProvider(BundlePath, false);
	}

	private void OnBundlePathChanged()
	{
		ClearValidationResults();
		TransferBundleArchive = null;
	}

	protected override bool PreCheckIfArchiveIsUsable()
	{
		// A null path is no error here; ValidateBundlePath later supplies a temporary path during
		// execution.
		if (BundlePath == null) {
			return false;
		}

		FileInfo bundleFile = null;
		try {
			// Only ArgumentException, such as for an empty path, becomes InvalidBundlePath; any
			// other exception from FileInfo propagates.
			bundleFile = new FileInfo(BundlePath);
		}
		catch (ArgumentException) {
			ValidationErrors.Add(new InvalidBundlePath());
		}

		// ValidationErrors is shared with the other rule checks, so an earlier error, such as
		// documents without content, also stops the archive from being opened.
		if (bundleFile == null || ValidationErrors.Count > 0) {
			return false;
		}

		var parentDir = bundleFile.Directory;
		// Directory is null when the path is a root, and in that case InvalidBundlePath gets a
		// null directory.
		if (parentDir == null || !parentDir.Exists) {
			ValidationErrors.Add(new InvalidBundlePath(parentDir));
			return false;
		}

		return true;
	}

	protected override bool CheckIfArchiveIsUsable()
	{
		if (!base.CheckIfArchiveIsUsable()) {
			return false;
		}

		return ValidateBundlePath();
	}

	protected override void HandleExceptionOnExecute(Exception ex)
	{
		// Example: an HResult of 0x80070070 masked with 0xFFFF gives 0x70, which is 112 and counts
		// as disk full.
		if ((ex.HResult & 0xFFFF) == ErrorHandleDiskFull ||
			(ex.HResult & 0xFFFF) == ErrorDiskFull) {
			// For a path like C:\out\p.atlasti the reported drive is C:\.
			string drive = Path.GetPathRoot(BundlePath);
			ValidationErrors.Add(new NotEnoughSpaceOnDrive(drive));
		}
		else {
			base.HandleExceptionOnExecute(ex);
		}
	}

	private bool ValidateBundlePath()
	{
		// Any non-null path is accepted as is; only a null path gets a generated temporary file.
		if (BundlePath != null) {
			return true;
		}

		// Automatically generated name
		string newArchiveFileName = Path.ChangeExtension(Guid.NewGuid().ToString("N".NlsNeutral()), ".atlasti");
		// The name is 32 hex digits plus .atlasti, placed in the user temp folder, and the setter
		// again clears results and the archive.
		BundlePath = Path.Combine(FolderManager.Current.SpecialFolderUserTemp(), newArchiveFileName);

		var projectFile = new FileInfo(BundlePath);

		// Create the transfer bundle project
		EnsureTransferBundleProjectIsInitialized();

		// An error from opening the archive makes execution stop before any content is written.
		return !ValidationErrors.Any();
	}
	#endregion
}

/// <summary>
/// Walks the project's media in a fixed order, documents then memos then comments, adding each to
/// the archive and mapping the new entry to its owner.
/// </summary>
internal class MediaContentWriter
{
	#region Fields

	private readonly TransferBundleProject ProjectArchive;

	private readonly ProjectSession ProjectSession;

	private readonly ModelMapper ModelMapper;
	#endregion

	#region Properties

	private Project Project => ProjectSession.Project;

	/// <inheritdoc/>
	public ProgressClient ProgressClient { get; }
	#endregion

	#region Inherited behavior
	public MediaContentWriter(TransferBundleProject projectArchive, ModelMapper modelMapper, ProjectSession projectSession, ProgressClient progressClient)
	{
		Contract.RequiresNotNull(projectArchive, $"{nameof(projectArchive)}");
		Contract.RequiresNotNull(modelMapper, $"{nameof(modelMapper)}");
		Contract.RequiresNotNull(projectSession, $"{nameof(projectSession)}");

		ProjectArchive = projectArchive;
		ModelMapper = modelMapper;
		ProjectSession = projectSession;
		ProgressClient = progressClient;
	}

	private MediaAccessor GetMediaAccessor(Medium medium)
	{
		return new MediaAccessor(ProjectSession, medium);
	}

	/// <summary>
	/// Stores all the media contents of the project into the transfer bundle
	/// associated with the action.
	/// </summary>
	public void StoreProjectsMediaContent()
	{
		// Prepare for progress bar
		var documentsContainingMedia = Project.Documents.Where(doc => doc.Medium != null).ToArray();
		var memosContainingMedia = Project.Memos.Where(m => m.Medium != null).ToArray();
		var commentableEntities = new List<Entity>();
		WithAllCommentableEntitiesDo(entity => commentableEntities.Add(entity));
		// One progress step per document with a medium, per memo with a medium, and per
		// commentable entity; for example, 3 + 2 + 10 gives 15 steps.
		int totalSteps = documentsContainingMedia.Length + memosContainingMedia.Length + commentableEntities.Count;

		ProgressClient.SetProgress(0, totalSteps, UiStrings.MediaContentWriter__Storing_Media_Content.UiString());

		// Go thru all the media containing documents.
		foreach (var document in documentsContainingMedia) {
			// Memo-type documents still consume their progress step but add no content.
			if (document.Medium.MediaType == MediaContentType.Memo) {
				ProgressClient.IncrementProgress();
				continue;
			}

			ProgressClient.ExtendStatusText(() => $"D {document.Number}");

			// Text documents are always stored in full; other documents pass the archive's
			// exclusion flag.
			if (document.IsTextDocument) {
				WithAddedContentDo(document.Medium, contentEntry => ModelMapper.AddContentEntry(document, contentEntry));
			}
			else {
				WithAddedContentDo(document.Medium, contentEntry => ModelMapper.AddContentEntry(document, contentEntry), ProjectArchive.IsDocumentContentExcluded(document));
			}

			// Handle transcript of the document if any
			var transcriptExtension = document.TranscriptExtension;
			if (transcriptExtension != null) {
				// A transcript follows its document's exclusion flag.
				WithAddedContentDo(transcriptExtension.MultimediaMedium, contentEntry => ModelMapper.AddContentEntry(transcriptExtension, contentEntry), ProjectArchive.IsDocumentContentExcluded(document));
			}

			ProgressClient.IncrementProgress();
			// Cancellation is checked only in this loop; the memo and comment loops run to the
			// end, and the caller checks IsCanceled afterwards.
			if (ProgressClient.IsCanceled) {
				return;
			}
		}

		ProgressClient.ExtendStatusText(() => UiStrings.Global__Memos.UiString());

		// Go thru all memos
		foreach (var memo in memosContainingMedia) {
			WithAddedContentDo(memo.Medium, contentEntry => ModelMapper.AddContentEntry(memo, contentEntry));
			ProgressClient.IncrementProgress();
		}

		// Write all comments after documents and memos are added
		// Otherwise document references for comments will point to documents without content
		ProgressClient.ExtendStatusText(() => UiStrings.Global__Comments.UiString());

		foreach (var commentableEntity in commentableEntities) {
			// Progress advances once per entity, whatever number of comments that entity yields.
			commentableEntity.WithRelevantCommentDo(comment => WithAddedContentDo(comment.Medium, (contentEntry) => ModelMapper.AddContentEntry(comment, contentEntry)));
			ProgressClient.IncrementProgress();
		}
	}

	private void WithAddedContentDo(Medium medium, Action<RENVETIX.ElsaTia.TransferBundle.TransferBundleProject.SemanticArchiveContentEntry> contentEntryAction, bool excludeContent = false)
	{
		// The entry is created first and then handed to the callback, which records it in the
		// ModelMapper.
		RENVETIX.ElsaTia.TransferBundle.TransferBundleProject.SemanticArchiveContentEntry newEntry =
			ProjectArchive.AddContent(GetMediaAccessor(medium), excludeContent);
		contentEntryAction(newEntry);
	}

	private void WithAllCommentableEntitiesDo(Action<Entity> action)
	{
		// Returning true keeps the walk going, so every commentable entity is visited.
		Project.WithAllCommentableEntitiesDoWhile((commentableEntity) => {
			action(commentableEntity);
			return true;
		});
	}
	#endregion
}
