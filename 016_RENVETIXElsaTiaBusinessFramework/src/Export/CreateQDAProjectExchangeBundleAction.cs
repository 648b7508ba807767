/*
 * Validates a project and writes it as a QDA exchange bundle file: the rule checks confirm that
 * every document has readable content and that the target folder exists, and they prepare a
 * ProjectBundle when a path is given. Execution supplies a temporary path and bundle when none was
 * set, then hands the bundle to ModelWriter. Afterwards it either consolidates or aborts the
 * bundle. Changing BundlePath clears earlier validation results and aborts any bundle prepared for
 * the old path, so checks and execution must run against the current path. Write failures become
 * validation errors instead of exceptions, and disk-full failures are reported separately.
 */
using System;
using System.Linq;
using System.IO;

using NLog;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Export;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export;

public class CreateQDAProjectExchangeBundleAction : ProjectBusinessAction<bool, NoExecuteParameters>
{
    private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();

    private string? _BundlePath;

    /// <summary>
    /// Target file of the bundle; null means a temporary file is chosen when the action runs.
    /// </summary>
    public string? BundlePath
    {
        get => _BundlePath;
        set
        {
            _BundlePath = value;

            OnBundlePathChanged();
        }
    }

    private ProjectBundle? _ProjectBundle;
    /// <summary>
    /// Assigning through the setter aborts the bundle held so far, including when null is assigned.
    /// Internal code that only stores a freshly prepared bundle writes the backing field instead.
    /// </summary>
    public ProjectBundle? ProjectBundle
    {
        get => _ProjectBundle;

        set
        {
            DropArchive();

            _ProjectBundle = value;
        }
    }

    /// <summary>
    /// Falls back to ".qdpx" while no bundle or specification is present, for example when a
    /// temporary file name is being built.
    /// </summary>
    public string ArchiveFileExtension => ProjectBundle?.Specification?.ArchiveFileExtension ?? ".qdpx";

    /// <summary>
    /// Replaced only after a successful write; on failure it keeps its previous content.
    /// </summary>
    public QDPXExportWarning[] ExecuteWarnings { get; private set; } = [];

    public CreateQDAProjectExchangeBundleAction(ProjectSession projectSession, string bundlePath) : base(projectSession)
    {
        BundlePath = bundlePath;
    }

    public CreateQDAProjectExchangeBundleAction(ProjectSession projectSession) : this(projectSession, null)
    {
    }

    /// <summary>
    /// Clearing the results forces the rules to be checked again for the new path. Dropping the
    /// bundle keeps a bundle prepared for the old path from being written to.
    /// </summary>
    private void OnBundlePathChanged()
    {
        ClearValidationResults();

        ProjectBundle = null;
    }

    /// <summary>
    /// Reads and clears the backing field before calling Abort, so the prepared bundle is aborted
    /// once and is no longer reachable through ProjectBundle.
    /// </summary>
    private void DropArchive()
    {
        var bundle = _ProjectBundle;
        if (bundle is null)
        {
            return;
        }

        _ProjectBundle = null;
        bundle.Abort();
    }

    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.RequiresTransactionWithoutUndo;

    /// <summary>
    /// Order matters: CheckBundlePath stops when any error is already present. A media error
    /// therefore also skips path checking and bundle preparation.
    /// </summary>
    protected override void InternalCheckRules()
    {
        base.InternalCheckRules();

        this.CheckExistenceOfMediaContents();

        this.CheckBundlePath();
    }

    /// <summary>
    /// Binds the bundle to the value of BundlePath at the moment of the call.
    /// </summary>
    private ProjectBundle CreateProjectBundleInstance()
    {
        return new ProjectBundle(
            new QDCExchangeProjectBundleSpecification(),
            ApplicationSession.ProductInfo,
            BundlePath
        );
    }

    /// <summary>
    /// A null path is not an error here; ValidateBundlePath fills it in at execution time.
    /// </summary>
    private void CheckBundlePath()
    {
        if (BundlePath is null)
        {
            return;
        }

        FileInfo? bundleFile = null;
        try
        {
            bundleFile = new FileInfo(BundlePath);
        }
        catch (ArgumentException)
        {
            ValidationErrors.Add(new InvalidBundlePath());
        }

        // already failed on creating FileInfo -> don't perform further checks (also prevents NRE onward)
        if (bundleFile is null || ValidationErrors.Count > 0)
        {
            return;
        }

        // Directory is null for a path that is a root, so such a path is reported as invalid.
        var bundleDirectory = bundleFile.Directory;
        if (bundleDirectory is null || !bundleDirectory.Exists)
        {
            ValidationErrors.Add(new InvalidBundlePath(bundleDirectory));

            return;
        }

        // prepare archive etc: if backend has already prepared it and set in properties, skip here
        if (_ProjectBundle is not null)
        {
            return;
        }
        // The bundle is kept only if PrepareBundleModelResources succeeds. A false result and a
        // thrown exception are both reported as an unusable path, and the instance is not stored.
        var projectBundle = CreateProjectBundleInstance();
        try
        {
            if (projectBundle.ContentProvider.PrepareBundleModelResources())
            {
                _ProjectBundle = projectBundle;
            }
            else
            {
                ValidationErrors.Add(new UnusableBundlePath(BundlePath));
            }
        }
        catch(Exception)
        {
            ValidationErrors.Add(new UnusableBundlePath(BundlePath));
        }
    }

    /// <summary>
    /// A document counts as lacking content when it has no medium, no current content handle or no
    /// read access, or when its content does not exist. Image collections never count. All such
    /// documents go into a single error.
    /// </summary>
    private void CheckExistenceOfMediaContents()
    {
        var docsWithoutContent = CurrentProject.Documents.Where(doc =>
        {
            var medium = ((RENVETIX.ElsaTia.Model.CoreModel.Source)doc).Medium;
            if (medium is null)
            {
                return true;
            }

            // image collections aren't text media; we'll skip them
            if (medium.MediaType == MediaContentType.ImageCollection)
            {
                return false;
            }

            var contentHandle = medium.CurrentContentHandle;
            if (contentHandle is null)
            {
                return true;
            }

            var contentAccess = Session.GetContentReadAccess(contentHandle);

            return null == contentAccess || !contentAccess.ContentExists();
        }).ToArray();

        if (docsWithoutContent.Any())
        {
            ValidationErrors.Add(new DocumentsWithoutContent(docsWithoutContent));
        }
    }

    /// <summary>
    /// Returns true only if the write succeeded and no validation error remains. Every failure path
    /// leaves an error in ValidationErrors and the bundle aborted.
    /// </summary>
    protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
        if (!ValidateBundlePath())
        {
            return false;
        }

        var success = false;
        try
        {
            // No check, no cancel

            // save project bundle (write to file & change handle)
            var writer = ModelWriter.GetWriterAndStoreMediaFor(ProjectBundle, Session);
            // A false result from Go is a failed export. The early return still passes through
            // finally, which aborts the bundle because success is false.
            var go = writer.Go();

            if (!go)
            {
                ValidationErrors.Add(new ProjectBundleExportFailedError());

                return false;
            }

            // Warnings are copied out of the writer's logger so they stay available after the
            // writer is gone.
            ExecuteWarnings = [..writer.Logger.Warnings];
            success = true;
        }
        catch (Exception e)
        {
            // the low word of the HRESULT holds the Win32 error: 39 (ERROR_HANDLE_DISK_FULL) or 112 (ERROR_DISK_FULL)
            const int OrOpInt32MaskHResult2Win32 = 0xFFFF;
            // For example, HResult 0x80070070 masked with 0xFFFF gives 0x70, which is 112, so it
            // is reported as a full drive.
            if ((e.HResult & OrOpInt32MaskHResult2Win32) is 39 or 112)
            {
                // For a path such as "C:\exports\p.qdpx" the reported drive is "C:\".
                var drive = Path.GetPathRoot(BundlePath);
                ValidationErrors.Add(new NotEnoughSpaceOnDrive(drive));
            }
            else
            {
                ValidationErrors.Add(new ProjectBundleExportFailedError());
            }

            success = false;
            Log.Error(e);
        }
        finally
        {
            // Exactly one of Abort or ConsolidateAfterWorkHasBeenDone runs per execution. Which
            // one depends only on whether the write reached success = true.
            if (!success)
            {
                ProjectBundle?.Abort();
            }
            else
            {
                ProjectBundle?.ConsolidateAfterWorkHasBeenDone();
            }
        }

        // Each error is logged on its own line before reporting failure.
        if (ValidationErrors.Any())
        {
            foreach (var validationError in ValidationErrors)
            {
                Log.Error(validationError.ToString());
            }

            return false;
        }

        return true;
    }

    /// <summary>
    /// When a path is already set, it returns true without preparing anything. Otherwise it builds
    /// "&lt;32 hex digits&gt;&lt;extension&gt;" in the user's temp folder. Setting BundlePath
    /// clears validation results and aborts any earlier bundle. The new bundle is stored directly
    /// in the field so the setter does not abort it.
    /// </summary>
    private bool ValidateBundlePath()
    {
        if (BundlePath != null)
        {
            return true;
        }
        var guidDialogCaption = Guid.NewGuid().ToString(@"N".NlsNeutral());
        var captionWithExtension = Path.ChangeExtension(guidDialogCaption, ArchiveFileExtension);
        BundlePath = Path.Combine(FolderManager.Current.SpecialFolderUserTemp(), captionWithExtension);
        var bundlePath = new FileInfo(BundlePath);

        var projectBundle = CreateProjectBundleInstance();
        try
        {
            if (!projectBundle.ContentProvider.PrepareBundleModelResources())
            {
                return false;
            }

            _ProjectBundle = projectBundle;
        }
        catch (Exception)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Each nested error type supplies only the localized text shown for its failure.
    /// </summary>
    private class InvalidBundlePath : ValidationError
    {
        private DirectoryInfo? Directory { get; }

        public InvalidBundlePath(DirectoryInfo? dir)
        {
            Directory = dir;
        }

        public InvalidBundlePath() : this(null!)
        {
        }

        public override UiString DefaultErrorText => RENVETIX.ElsaTia.I18N.UiStrings.Global__Invalid_bundle_path.UiString();
    }

    private class UnusableBundlePath : ValidationError
    {
        private string Path { get; }

        public UnusableBundlePath(string path)
        {
            Path = path;
        }

        public override UiString DefaultErrorText => RENVETIX.ElsaTia.I18N.UiStrings.Global__Unusable_bundle_path.UiString();
    }

    private class DocumentsWithoutContent : ValidationError
    {
        private RENVETIX.ElsaTia.Model.CoreModel.Document[] Documents;

        public DocumentsWithoutContent(RENVETIX.ElsaTia.Model.CoreModel.Document[] documents)
        {
            Documents = documents;
        }

        public override UiString DefaultErrorText => (UiString) string.Format(RENVETIX.ElsaTia.I18N.UiStrings.Global__Project_bundle_can_only_be_created_when_all_documents);
    }

    private class NotEnoughSpaceOnDrive : ValidationError
    {
        private string Drive;

        public NotEnoughSpaceOnDrive(string drive)
        {
            Drive = drive;
        }

        /// <summary>
        /// The drive root from the failed path is inserted into the localized message.
        /// </summary>
        public override UiString DefaultErrorText => (UiString) string.Format(RENVETIX.ElsaTia.I18N.UiStrings.Global__There_is_not_enough_space_on_the_drive_〳0〵, Drive);
    }

    private class ProjectBundleExportFailedError : ValidationError
    {
        public override UiString DefaultErrorText => RENVETIX.ElsaTia.I18N.UiStrings.Global__Failed_to_write_the_project_bundle.UiString();
    }
}
