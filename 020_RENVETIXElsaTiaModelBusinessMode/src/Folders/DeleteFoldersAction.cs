using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using System;
using System.Collections.Generic;
using System.Linq;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Folders
{
    /// <summary>
    /// Deletes folders, every nested subfolder and all their content, and returns true when the
    /// work is done. Root folders are rejected by validation.
    /// </summary>
    public class DeleteFoldersAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        #region Properties

        private Folder[] _Folders;

        /// <summary>
        /// The folders to delete. MUST contain at least one folder. MUST NOT contain root folders.
        /// </summary>
        public IEnumerable<Folder> Folders
        {
            get
            {
                return _Folders;
            }
            set
            {
                Contract.RequiresNotNull(value);
                Contract.CollectionMustContainValues(value);
                Contract.CollectionMayNotContainNulls(value);

                // Copied to an array, so later changes to the caller's collection are not seen.
                _Folders = value.ToArray();

                ClearValidationResults();
            }
        }

        /// <summary>
        /// TRUE to delete the quotations of the entries when deleting tags
        /// </summary>
        public bool DeleteOrphanedQuotations { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteFoldersAction"/> class with the given folders.
        /// </summary>
        /// <param name="projectSession">Current session.</param>
        /// <param name="folders">The folders to delete (must not be root folders).</param>
        /// <param name="deleteOrphanedQuotations">When contained tags have orphaned quotations delete these as well</param>
        public DeleteFoldersAction(ProjectSession projectSession, IEnumerable<Folder> folders, bool deleteOrphanedQuotations = false) : base(projectSession)
        {
            this.Folders = folders;
            DeleteOrphanedQuotations = deleteOrphanedQuotations;
        }
        #endregion

        #region BusinessAction<> Implementations

        protected override TransactionRequirementEnum TransactionRequirement
        {
            get { return TransactionRequirementEnum.Requires; }
        }

        /// <summary>
        /// Checks that no root folders are included in the deletion.
        /// </summary>
        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            foreach (var folder in Folders)
            {
                // Every root folder in the selection gets its own error.
                if (IsRootFolder(folder))
                    ValidationErrors.Add(new CannotDeleteRootFolderError(folder));
            }
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // First pass: collect all folders depth-first
            var allFolders = new List<Folder>();

            foreach (var folder in Folders)
            {
                // Overlapping selections, such as a folder together with its parent, are gathered
                // only once because of the Contains check.
                CollectFoldersDepthFirst(folder, allFolders);
            }

            // Second pass: delete contents and folders interleaved (depth-first)
            foreach (var folder in allFolders)
            {
                // Children come before parents, so a folder is emptied and unlinked only after its
                // subfolders are gone.
                DeleteFolderContents(folder, executeParameters);
                DeleteFolder(folder);
            }

            return true;
        }

        /// <summary>
        /// Collects all folders in depth-first order (children before parents).
        /// </summary>
        private void CollectFoldersDepthFirst(Folder folder, List<Folder> result)
        {
            // First, process all sub-folders (depth-first)
            foreach (var sub in folder.Entries.OfType<Folder>().ToList())
            {
                CollectFoldersDepthFirst(sub, result);
            }

            // Then add this folder (after all its children)
            if (!result.Contains(folder))
            {
                result.Add(folder);
            }
        }

        /// <summary>
        /// Deletes all contents of a folder (without deleting subfolders).
        /// </summary>
        private void DeleteFolderContents(Folder folder, BusinessActionExecuteParameters executeParameters)
        {
            // Get all contents except sub-folders
            var contents = folder.Entries.Where(e => e is not Folder).ToList();

            // Process by type
            var documents = contents.OfType<Document>().ToList();
            if (documents.Any())
            {
                var deleteDocuments = new DeleteDocumentsAction(Session, documents);
                // Each delete action runs in the caller's work unit, so it shares the outer
                // transaction.
                deleteDocuments.Execute(executeParameters.WorkUnit);
            }

            var memos = contents.OfType<Memo>().ToList();
            if (memos.Any())
            {
                var deleteMemos = new DeleteMemosAction(Session, memos);
                deleteMemos.Execute(executeParameters.WorkUnit);
            }

            var networkViews = contents.OfType<NetworkView>().ToList();
            if (networkViews.Any())
            {
                var deleteNetworks = new DeleteNetworkViewsAction(Session, networkViews);
                deleteNetworks.Execute(executeParameters.WorkUnit);
            }

            var tags = contents.OfType<Tag>().ToList();
            if (tags.Any())
            {
                // Only tag deletion takes the orphaned-quotation flag.
                var deleteTags = new DeleteTagsAction(Session, tags, DeleteOrphanedQuotations);
                deleteTags.Execute(executeParameters.WorkUnit);
            }
        }

        /// <summary>
        /// Deletes a single folder (removes it from its parent).
        /// </summary>
        private void DeleteFolder(Folder folder)
        {
            // Remove any links to the folder
            var deleteHelper = new EntityDeleteHelper(Session);
            deleteHelper.RemoveLinks(folder);

            // Remove from parent
            folder.Folder = null;
        }

        /// <summary>
        /// Checks if the given folder is one of the four root folders.
        /// </summary>
        private bool IsRootFolder(Folder folder)
        {
            var project = CurrentProject;

            // Compared by Id, so only the four project root folders count, matched by identity.
            return folder.Id == project.DocumentFolderId
                || folder.Id == project.MemoFolderId
                || folder.Id == project.NetworkFolderId
                || folder.Id == project.TagFolderId;
        }

        #endregion
    }

    public class CannotDeleteRootFolderError : ValidationError
    {
        public Folder Folder { get; }

        public CannotDeleteRootFolderError(Folder folder)
        {
            Folder = folder;
        }

        public override UiString DefaultErrorText
        { get { return new UiString(("The root folder '" + Folder?.Name + "' cannot be deleted.").NlsNeutral()); } }
    }
}
