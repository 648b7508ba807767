using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using System.Collections.Generic;
using System.Linq;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Folders
{
    /// <summary>
    /// Creates one empty folder of the given content type under ParentFolder, or under the root
    /// folder for that type when ParentFolder is null.
    /// </summary>
    public class CreateFolderAction : ProjectBusinessAction<Folder, NoExecuteParameters>
    {
        #region Fields

        private readonly FolderNamingRule Rule;

        #endregion

        #region Properties

        /// <summary>
        /// The content type for the folder (Document, Memo, NetworkView, or Tag).
        /// </summary>
        public EntityType ContentType { get; set; }

        /// <summary>
        /// The parent folder. If null, falls back to the root folder of the content type.
        /// </summary>
        public Folder ParentFolder { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateFolderAction"/> class.
        /// </summary>
        /// <param name="name">Name of the folder to create.</param>
        /// <param name="contentType">Content type of the folder.</param>
        /// <param name="session">Current session.</param>
        /// <param name="parentFolder">Parent folder. If null, uses root folder for the content type.</param>
        public CreateFolderAction(string name, ProjectSession session, EntityType contentType, Folder parentFolder = null)
            : base(session)
        {
            ContentType = contentType;
            ParentFolder = parentFolder;
            Rule = new FolderNamingRule(GetExistingSiblings);
            // Set last, because making the name unique calls GetExistingSiblings, which needs
            // ContentType, ParentFolder and Rule.
            Name = name;
        }

        /// <summary>
        /// Gets existing sibling folders for the current parent (for uniqueness checking).
        /// </summary>
        private IEnumerable<Folder> GetExistingSiblings()
        {
            var rootFolder = GetRootFolderForContentType();

            // An unsupported content type gives no siblings, even when a ParentFolder is set.
            if (rootFolder == null)
                return Enumerable.Empty<Folder>();

            if (ParentFolder == null)
                return rootFolder.Entries.OfType<Folder>();

            return ParentFolder.Entries.OfType<Folder>();
        }

        /// <summary>
        /// Gets the root folder for a content type.
        /// </summary>
        private Folder GetRootFolderForContentType()
        {
            return ContentType switch
            {
                EntityType.Document => CurrentProject.DocumentFolder,
                EntityType.Memo => CurrentProject.MemoFolder,
                EntityType.NetworkView => CurrentProject.NetworkFolder,
                EntityType.Tag => CurrentProject.TagFolder,
                _ => null
            };
        }

        #endregion

        #region BusinessAction Implementation

        protected override TransactionRequirementEnum TransactionRequirement
        {
            get { return TransactionRequirementEnum.Requires; }
        }

        /// <summary>
        /// The name of the new folder.
        /// </summary>
        public string Name
        {
            get { return Rule.ConformingName; }
            set
            {
                Rule.Name = value;
                // Changing ContentType or ParentFolder later does not make the name unique again;
                // only the validation in InternalCheckRules sees the new siblings.
                Rule.EnsureNameToBeUnique();
                ClearValidationResults();
            }
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            AddValidationResults(Rule.ValidateName());
        }

        protected override Folder InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // The same fallback as GetExistingSiblings, so the name is checked against the folder
            // it is created in.
            var parentFolder = ParentFolder ?? GetRootFolderForContentType();
            var folder = Folder.CreateFolder(CurrentProject, Rule.ConformingName, ContentType, Owner, Author, parentFolder);
            return folder;
        }

        #endregion
    }
}
