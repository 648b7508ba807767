/*
 * Builds a transfer bundle archive from the current project inside a transaction and reports
 * problems as validation errors. Rule checking first looks for documents whose media content
 * cannot be read, then tests the bundle path by opening the archive there and keeping it open in
 * _TransferBundleArchive. Execution makes sure a path and an open archive exist, writes media
 * content and then the model into the archive through one shared ModelMapper, and then either
 * consolidates or aborts the archive before disposing it. Changing BundlePath clears earlier
 * validation results and drops any archive opened for the old path.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ProjectTransfer;
using RENVETIX.ElsaTia.TransferBundle.Creation.I18N;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Export;

namespace RENVETIX.ElsaTia.TransferBundle.Creation
{
    public class CreateTransferBundleProjectAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        #region fields --------------------------------------------------------

        /// <summary>
        /// Target file of the bundle; null until set, and then InternalExecute picks a temporary
        /// file.
        /// </summary>
        private string _BundlePath;
        /// <summary>
        /// Archive opened by a path check or by ValidateBundlePath; owned by this action and
        /// disposed through DropArchive.
        /// </summary>
        private TransferBundleProject _TransferBundleArchive;

        #endregion

        #region properties ----------------------------------------------------

        public string BundlePath
        {
            get => _BundlePath;
            // Any archive opened for the old path and any earlier validation results no longer
            // apply, so both are discarded.
            set
            {
                _BundlePath = value;
                OnBundlePathChanged();
            }
        }

        public TransferBundleProject TransferBundleArchive
        {
            get => _TransferBundleArchive;
            // The previous archive is disposed before the new one is stored, so only one archive
            // is held open at a time.
            set
            {
                DropArchive();
                _TransferBundleArchive = value;
            }
        }

        #endregion

        #region constructors and destructor -----------------------------------

        public CreateTransferBundleProjectAction(ProjectSession projectSession, string bundlePath) : base(projectSession)
        {
            BundlePath = bundlePath;
        }

        public CreateTransferBundleProjectAction(ProjectSession projectSession) : this(projectSession, null)
        {
        }

        #endregion

        #region methods -------------------------------------------------------

        private void OnBundlePathChanged()
        {
            ClearValidationResults();
            TransferBundleArchive = null;
        }

        /// <summary>
        /// The field is cleared before Dispose is called, so the action never keeps a reference to
        /// a disposed archive.
        /// </summary>
        private void DropArchive()
        {
            var atl = _TransferBundleArchive;
            if (atl == null) return;
            _TransferBundleArchive = null;
            atl.Dispose();
        }

        public string RecommendedDirectoryPath()
        {
            string path = PathHelper.GetPath(Session, TaskType.ExportTransferBundle, false);
            // A blank registered path comes back as null.
            return string.IsNullOrWhiteSpace(path) ? null : path;
        }

        /// <summary>
        /// Stores the directory of the current bundle path for later export tasks. For example,
        /// "C:\out\p.atlproj" registers "C:\out". A blank path, or a root path whose directory name
        /// is null, registers nothing.
        /// </summary>
        public void PersistDirectoryPath()
        {
            if (string.IsNullOrWhiteSpace(BundlePath)) return;
            string path = System.IO.Path.GetDirectoryName(BundlePath);
            if (string.IsNullOrWhiteSpace(path)) return;
            PathHelper.RegisterPath(Session, TaskType.ExportTransferBundle, path);
        }

        #endregion

        #region overrides -----------------------------------------------------

        protected override TransactionRequirementEnum TransactionRequirement { get; } = TransactionRequirementEnum.ActionRequiresTransaction;

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            // Media check runs before the path check, so a media-content error also makes
            // CheckBundlePath stop before it opens an archive.
            CheckExistenceOfMediaContents();
            CheckBundlePath();
        }

        /// <summary>
        /// A null path passes here because InternalExecute later substitutes a temporary file.
        /// </summary>
        private void CheckBundlePath()
        {
            if (BundlePath == null) return;

            System.IO.FileInfo fi = null;
            try
            {
                fi = new System.IO.FileInfo(BundlePath);
            }
            catch (ArgumentException)
            {
                ValidationErrors.Add(new InvalidBundlePath());
            }

            // Stops if the path could not be parsed or if any earlier check already reported an
            // error.
            if (fi == null || ValidationErrors.Count > 0) return;

            // Directory is null for a root path; the directory must already exist because it is
            // not created here.
            var dir = fi.Directory;
            if (dir == null || !dir.Exists)
            {
                ValidationErrors.Add(new InvalidBundlePath(dir));
                return;
            }

            // An archive already opened by an earlier check is reused, so the bundle file is
            // opened only once while the path stays unchanged; a run drops it when it ends.
            if (_TransferBundleArchive != null) return;
            TransferBundleProject testZip = new TransferBundleProject(ApplicationSession.ProductInfo, BundlePath);
            try
            {
                // A failed open and an exception both give the same UnusableBundlePath error.
                if (testZip.OpenZipArchive())
                {
                    _TransferBundleArchive = testZip;
                    return;
                }

                ValidationErrors.Add(new UnusableBundlePath(BundlePath));
            }
            catch (Exception)
            {
                ValidationErrors.Add(new UnusableBundlePath(BundlePath));
            }
        }

        private void CheckExistenceOfMediaContents()
        {
            // A document counts as defective when it has no medium, no content handle, no read
            // access, or content that does not exist; hyperlink media hold no content and are
            // exempt.
            Document[] defects = CurrentProject.Documents.Where(doc =>
            {
                Medium medium = doc.Medium;
                if (medium == null) return true;
                if (medium.MediaType == MediaContentType.OfficeHyperlink) return false;

                MediaContentHandle handle = medium.CurrentContentHandle;
                if (handle == null) return true;

                IContentReadAccess access = Session.GetContentReadAccess(handle);
                return access == null || !access.ContentExists();
            }).ToArray();

            if (defects.Any()) ValidationErrors.Add(new DocumentsWithoutContent(defects));
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            if (!ValidateBundlePath()) return false;
            // The archive of an earlier run was dropped when that run ended, so a new one is opened.
            CheckBundlePath();

            bool success = false;
            try
            {
                // Both writers share one mapper: the media writer records a content entry for each
                // document, memo and comment, and the model writer receives that same mapper.
                ModelMapper mapper = new ModelMapper();
                MediaContentWriter mediaContentWriter = new MediaContentWriter(TransferBundleArchive, mapper, Session);
                mediaContentWriter.StoreProjectsMediaContent();

                ModelWriter writer = new ModelWriter(TransferBundleArchive, mapper, Session);
                if (!writer.Go())
                {
                    ValidationErrors.Add(new TrandferBundleFailedError());
                    return false;
                }

                PersistDirectoryPath();
                success = true;
            }
            catch (Exception ex)
            {
                // The low 16 bits of an HRESULT hold the Win32 code. For example, 0x80070070 &
                // 0xffff = 112. Codes 39 and 112 are the Win32 disk-full errors and are reported
                // with the drive root of the bundle path.
                if ( (ex.HResult & 0xffff) == 39 || (ex.HResult & 0xffff) == 112 )
                {
                    string drive = System.IO.Path.GetPathRoot(BundlePath);
                    ValidationErrors.Add(new NotEnoughSpaceOnDrive(drive));
                }
                else
                {
                    ValidationErrors.Add(new TrandferBundleFailedError());
                }
                success = false;
            }
            finally
            {
                // A failed run aborts the archive and a successful run consolidates it; both cases
                // then dispose it, so the next run opens a fresh one.
                if (!success)
                    TransferBundleArchive?.Abort();
                else
                    TransferBundleArchive?.ConsolidateAfterWorkHasBeenDone();
                DropArchive();
            }
            
            // The result is true only when no validation error is present, including any added
            // during this run.
            return !ValidationErrors.Any();
        }

        /// <summary>
        /// A set path is accepted as it is. Otherwise a name is made from a new Guid in "N" format,
        /// which is 32 hex digits with no hyphens, with ".atlproj" appended, inside the user temp
        /// folder. Assigning BundlePath clears earlier validation results, and the archive opened
        /// here is then reused by CheckBundlePath.
        /// </summary>
        private bool ValidateBundlePath()
        {
            if (BundlePath != null) return true;

            const string mask = "N";
            string filename = System.IO.Path.ChangeExtension(Guid.NewGuid().ToString(mask.NlsNeutral()), ".atlproj");
            BundlePath = System.IO.Path.Combine(FolderManager.Current.SpecialFolderUserTemp(false), filename);
            System.IO.FileInfo fi = new System.IO.FileInfo(BundlePath);

            TransferBundleProject testZip = new TransferBundleProject(ApplicationSession.ProductInfo, BundlePath);
            try
            {
                if (!testZip.OpenZipArchive())
                {
                    return false;
                }

                _TransferBundleArchive = testZip;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region error --------------------------------------------------------

        /// <summary>
        /// Directory is null when the path itself could not be parsed.
        /// </summary>
        private class InvalidBundlePath : ValidationError
        {
            private System.IO.DirectoryInfo Directory { get; }

            public InvalidBundlePath(System.IO.DirectoryInfo dir)
            {
                Directory = dir;
            }

            public InvalidBundlePath() : this(null)
            {
            }

            public override UiString DefaultErrorText => 
                UiStrings.CreateTransferBundleProjectAction_InvalidBundlePath__get_DefaultErrorText.UiString();
        }

        private class UnusableBundlePath : ValidationError
        {
            private string Path { get; }

            public UnusableBundlePath(string path)
            {
                Path = path;
            }

            public override UiString DefaultErrorText =>
                UiStrings.CreateTransferBundleProjectAction_UnusableBundlePath__get_DefaultErrorText.UiString();
        }

        private class DocumentsWithoutContent : ValidationError
        {
            private Document[] Documents;

            public DocumentsWithoutContent(Document[] documents)
            {
                Documents = documents;
            }

            public override UiString DefaultErrorText => 
                (UiString)string.Format(UiStrings.CreateTransferBundleProjectAction_DocumentsWithoutContent__get_DefaultErrorText);
        }

        /// <summary>
        /// Drive is the root returned by GetPathRoot and is formatted into the message text.
        /// </summary>
        private class NotEnoughSpaceOnDrive : ValidationError
        {
            private string Drive;

            public NotEnoughSpaceOnDrive(string drive)
            {
                Drive = drive;
            }

            public override UiString DefaultErrorText =>
                (UiString)string.Format(UiStrings.CreateTransferBundleProjectAction_NotEnoughSpaceOnDrive__get_DefaultErrorText, Drive);
        }

        private class TrandferBundleFailedError : ValidationError
        {
            public override UiString DefaultErrorText => 
                UiStrings.CreateTransferBundleProjectAction_TrandferBundleFailedError__get_DefaultErrorText.UiString();
        }

        #endregion
    }
}
