using RENVETIX.ElsaTia.BusinessFramework.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive;
using RENVETIX.ElsaTia.TransferBundle;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Export;

/// <summary>
/// Factors out the action of creating an archive containing project data and structurally
/// organized media content in a file, into a base class.
/// </summary>
/// <note type="important">
/// The services provided by this class need to be called in a very specific order.
/// </note>
public abstract class CreateProjectArchiveAction : ProjectBusinessAction<bool, NoExecuteParameters>
{
	#region Types

	/// <inheritdoc/>
	private class DocumentsWithoutContent : ValidationError
	{
		private IEnumerable<Document> Documents;

		/// <inheritdoc/>
		public DocumentsWithoutContent(IEnumerable<Document> documents)
		{
			Documents = documents;
		}

		/// <inheritdoc/>
		public override UiString DefaultErrorText =>
			(UiString)string.Format(UiStrings.Global__Project_bundle_can_only_be_created_when_all_documents);
	}

	private class ExcludedDocumentContents : ValidationWarning
	{
		private IEnumerable<Document> Documents;

		public ExcludedDocumentContents(IEnumerable<Document> documents)
		{
			Documents = documents;
		}

		/// <inheritdoc/>
		public override UiString DefaultErrorText =>
			(UiString)string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.CreateTransferBundleProjectAction_InvalidBundlePath_UnusableBundlePath_DocumentsWithoutContent_ExcludedDocumentContents__The_content_of_some_documents_will_not_be_included〳Period〵);
	}

	/// <inheritdoc/>
	protected class InvalidBundlePath : ValidationError
	{
		/// <inheritdoc/>
		private DirectoryInfo Directory { get; }

		/// <inheritdoc/>
		public InvalidBundlePath(DirectoryInfo dir)
		{
			Directory = dir;
		}

		/// <inheritdoc/>
		public InvalidBundlePath()
			: this(null)
		{
		}
		/// <inheritdoc/>
		public override UiString DefaultErrorText => UiStrings.Global__Invalid_bundle_path.UiString();
	}

	/// <inheritdoc/>
	private class UnusableArchive : ValidationError
	{
		/// <inheritdoc/>
		private ArchiveContentProvider ArchiveContentProvider { get; }

		/// <inheritdoc/>
		public UnusableArchive(ArchiveContentProvider archiveContentProvider)
		{
			ArchiveContentProvider = archiveContentProvider;
		}

		/// <inheritdoc/>
		public override UiString DefaultErrorText => UiStrings.Global__Unusable_bundle_path.UiString();
	}

	/// <inheritdoc/>
	protected class TrandferBundleFailedError : ValidationError
	{
		/// <inheritdoc/>
		public override UiString DefaultErrorText => UiStrings.Global__Failed_to_write_the_project_bundle.UiString();
	}
	#endregion

	#region Fields
	private ProjectBundleInfo _ProjectBundleInfo;
	private TransferBundleProject _TransferBundleArchive;
	#endregion

	#region Properties

	/// <inheritdoc/>
	public ProjectBundleInfo ProjectBundleInfo
	{
		get => _ProjectBundleInfo;
		set
		{
			_ProjectBundleInfo = value;
			OnProjectBundleInfoChanged();
		}
	}

	private void OnProjectBundleInfoChanged()
	{
		// Earlier validation results depended on the old bundle info, so they are discarded.
		ClearValidationResults();
	}

	private ExcludedContentHandler ExcludedContentHandler => ProjectBundleInfo?.ExcludedContentHandler;

	/// <inheritdoc/>
	public TransferBundleProject TransferBundleArchive
	{
		get => _TransferBundleArchive;
		set
		{
			// The previous archive is disposed before the new value is stored, so assigning null
			// also releases any open archive.
			DropArchive();
			_TransferBundleArchive = value;
		}
	}

	private void DropArchive()
	{
		// The field is cleared before Dispose so a re-entrant call sees no archive and does not
		// dispose it twice.
		var archive = _TransferBundleArchive;
		if (archive == null) {
			return;
		}
		_TransferBundleArchive = null;
		archive.Dispose();
	}
	#endregion

	#region Inherited behavior

	/// <inheritdoc/>
	protected override RENVETIX.ElsaTia.Model.BusinessModel.BusinessAction.TransactionRequirementEnum TransactionRequirement =>
		RENVETIX.ElsaTia.Model.BusinessModel.BusinessAction.TransactionRequirementEnum.Required;

	/// <inheritdoc/>
	protected override void InternalCheckRules()
	{
		base.InternalCheckRules();
		CheckExistenceOfMediaContents();
		CheckGivenArchiveValidity();
	}

	private void CheckExistenceOfMediaContents()
	{
		var documentsWithoutContent = new List<Document>();
		var documentWithExcludedContent = new List<Document>();
		// Memo-typed documents are skipped because their text lives in the project itself, not in
		// separate media content.
		foreach (var document in CurrentProject.Documents) {
			if (document?.Medium?.MediaType == RENVETIX.ElsaTia.Model.MediaModel.MediaContentType.Memo) {
				continue;
			}
			// A missing medium or content handle counts as missing content, so the document also
			// lands in the error list when its medium is null.
			if (document?.Medium?.CurrentContentHandle == null) {
				documentsWithoutContent.Add(document);
				continue;
			}
			// ExcludedContentHandler is null when ProjectBundleInfo is null, so this needs a
			// bundle info; the constructor always assigns one, falling back to the default.
			if (ExcludedContentHandler.IsDocumentContentExcluded(document)) {
				documentWithExcludedContent.Add(document);
			}
			else {
				// Content that is excluded is never probed for existence, so an excluded document
				// does not block the export even if its file is gone.
				var contentAccess = Session.GetContentReadAccess(document.Medium.CurrentContentHandle);
				if (contentAccess == null || !contentAccess.ContentExists()) {
					documentsWithoutContent.Add(document);
				}
			}
		}

		// Are there documents with no content?
		if (documentsWithoutContent.Any()) {
			ValidationErrors.Add(new DocumentsWithoutContent(documentsWithoutContent));
		}

		if (documentWithExcludedContent.Any()) {
			ValidationWarnings.Add(new ExcludedDocumentContents(documentsWithoutContent));
		}
	}

	/// <summary>
	/// The archive is only opened once the subclass pre-check passes, so an invalid path never
	/// reaches OpenArchive.
	/// </summary>
	private void CheckGivenArchiveValidity()
	{
		if (!PreCheckIfArchiveIsUsable()) {
			return;
		}

		EnsureTransferBundleProjectIsInitialized();
	}

	/// <summary>
	/// Override to pre-determine if the archive requires conversion. Needs to check for
	/// and insert errors at <see cref="BusinessAction.ValidationErrors">ValidationErrors</see> 
	/// if not.
	/// </summary>
	protected abstract bool PreCheckIfArchiveIsUsable();

	/// <summary>
	/// Initializes the <see cref="TransferBundleArchive"/> member if it is null.
	/// </summary>
	protected void EnsureTransferBundleProjectIsInitialized()
	{
		// Opening is attempted only once; a stored archive is reused until a run ends or
		// ProjectBundleInfo-independent code replaces it through the TransferBundleArchive setter.
		if (_TransferBundleArchive != null) {
			return;
		}

		var cp = GetTransferBundleProject();
		// Both a false result and an exception from OpenArchive become the same UnusableArchive
		// error, and the failed provider is not kept.
		try {
			if (cp.OpenArchive()) {
				_TransferBundleArchive = cp;
			}
			else {
				ValidationErrors.Add(new UnusableArchive(cp.ArchiveContentProvider));
			}
		}
		catch (Exception) {
			ValidationErrors.Add(new UnusableArchive(cp.ArchiveContentProvider));
		}
	}

	/// <inheritdoc/>
	protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
	{
		// This check runs again at execute time because a subclass may only now create the target,
		// for example an automatically named bundle.
		if (!CheckIfArchiveIsUsable()) {
			return false;
		}
		// The archive of an earlier run was dropped when that run ended, so a new one is opened.
		EnsureTransferBundleProjectIsInitialized();

		var result = false;
		try {
			var asyncClient = (executeParameters.WorkUnit as AsyncWorkUnit)?.AsyncClient;
			if (asyncClient != null) {
				if (asyncClient.IsCancelable) {
					asyncClient.IsCancelEnabled = true;
				}
			}

			var progressClient = new ProgressClient(asyncClient);

			// Create mapper for easy adding of content entries to task entities
			var modelMapper = new ModelMapper(ExcludedContentHandler);

			// Media content is written before the model so the mapper already holds every content
			// entry the model writer refers to.
			var contentWriter = new MediaContentWriter(TransferBundleArchive, modelMapper, Session, progressClient);
			contentWriter.StoreProjectsMediaContent();
			// Cancellation is checked after each stage; returning false here runs the finally
			// block, which aborts the archive.
			if (progressClient.IsCanceled) {
				return false;
			}

			var modelWriter = new ModelWriter(TransferBundleArchive, modelMapper, Session, progressClient);
			bool modelWritten = modelWriter.Go();
			if (progressClient.IsCanceled) {
				return false;
			}

			// A failed model write without an exception is reported as a write failure and also
			// aborts the archive.
			if (!modelWritten) {
				ValidationErrors.Add(new TrandferBundleFailedError());
				return false;
			}

			// Write all wordlists to the transfer bundle
			var wordlistWriter = new WordListWriter(TransferBundleArchive, modelMapper, Session, progressClient);
			wordlistWriter.WriteAllWordlists();

			progressClient.SetStatusText(UiStrings.CreateTransferBundleProjectAction_InvalidBundlePath_UnusableBundlePath_DocumentsWithoutContent_ExcludedDocumentContents_NotEnoughSpaceOnDrive_TrandferBundleFailedError__Finalizing_Export.UiString());

			result = true;
		}
		catch (Exception ex) {
			HandleExceptionOnExecute(ex);
			result = false;
		}
		finally {
			// The archive is consolidated only after every stage succeeded; any cancel, failure or
			// exception discards the partial output instead.
			if (!result) {
				TransferBundleArchive?.Abort();
			}
			else {
				TransferBundleArchive?.ConsolidateAfterWorkHasBeenDone();
			}
			DropArchive();
		}

		// The result reflects all validation errors, including ones recorded before this run, not
		// just the local success flag.
		return !ValidationErrors.Any();
	}

	protected virtual void HandleExceptionOnExecute(Exception ex)
	{
		ValidationErrors.Add(new TrandferBundleFailedError());
	}

	protected virtual bool CheckIfArchiveIsUsable()
	{
		return true;
	}
	#endregion	

	protected CreateProjectArchiveAction(ProjectSession session, ProjectBundleInfo projectBundleInfo = null)
		: base(session)
	{
		// A missing bundle info falls back to the default format; assigning through the property
		// also clears validation results.
		ProjectBundleInfo = projectBundleInfo ?? GetDefaultProjectBundleInfo(ApplicationSession);
	}

	/// <summary>
	/// Creates that project bundle info for the project bundle format we are using on this
	/// computer system.
	/// </summary>
	public static ProjectBundleInfo GetDefaultProjectBundleInfo(ApplicationSession applicationSession)
	{
		var bundleInfo = ProjectBundleInfo.ForRENVETIXProjectBundle();
		bundleInfo.ProductInfo = applicationSession.ProductInfo;
		return bundleInfo;
	}

	/// <summary>
	/// The archive that serves as storage
	/// </summary>
	public TransferBundleProject GetTransferBundleProject()
	{
		// Each call creates a new, unopened provider and archive; callers must open and dispose it
		// themselves.
		var cp = CreateContentProvider();
		return new TransferBundleProject(ProjectBundleInfo, cp);
	}

	protected abstract ArchiveContentProvider CreateContentProvider();
}
