using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using System;
using System.Collections.Generic;
using System.Linq;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Folders
{
    /// <summary>
    /// Creates one folder under the first item's parent and moves every item into it, in a single
    /// required transaction. All items must share the first item's content type.
    /// </summary>
    public class AddEntitiesToNewFolderAction : ProjectBusinessAction<Folder, NoExecuteParameters>
    {
        #region Fields

        /// <summary>
        /// Unique among the sibling folders of ParentFolder, which is fixed in the constructor, so
        /// the scope never changes after construction.
        /// </summary>
        private readonly FolderNamingRule Rule;

        private IEnumerable<Entity> _Items;

        #endregion

        #region Properties

        /// <summary>
        /// List of the items to add to the new folder.
        /// </summary>
        public IEnumerable<Entity> Items
        {
            get { return _Items; }
            set
            {
                Contract.RequiresNotNull(value);
                Contract.CollectionMayNotContainNulls(value);

                // Reference comparison: assigning the same collection instance keeps earlier
                // validation results, a new instance clears them.
                var changed = _Items != value;

                _Items = value;

                if (changed)
                    ClearValidationResults();
            }
        }

        /// <summary>
        /// The content type of the folder and all items.
        /// </summary>
        public EntityType ContentType { get; private set; }

        /// <summary>
        /// The parent folder where the new folder will be created.
        /// </summary>
        public Folder ParentFolder { get; private set; }

        /// <summary>
        /// The name of the new folder.
        /// </summary>
        public string Name
        {
            get { return Rule.ConformingName; }
            set
            {
                // The given name is stored and then made unique among the existing sibling
                // folders; the getter returns that conforming name, which may differ from the
                // value set.
                Rule.Name = value;
                Rule.EnsureNameToBeUnique();

                ClearValidationResults();
            }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AddEntitiesToNewFolderAction"/> class.
        /// </summary>
        /// <param name="projectSession">Current session.</param>
        /// <param name="items">Items to add to the new folder.</param>
        /// <param name="folderName">Name of the new folder.</param>
        public AddEntitiesToNewFolderAction(ProjectSession projectSession, IEnumerable<Entity> items, string folderName)
            : base(projectSession)
        {
            // Items must be set before DetermineContentTypeAndParent, which reads the first item,
            // and that must run before the naming rule is used, because sibling lookup reads
            // ParentFolder.
            Items = items;

            DetermineContentTypeAndParent();

            Rule = new FolderNamingRule(GetExistingSiblings);

            Name = folderName;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Determines the content type and parent folder based on the items to be added.
        /// If items are folders, use their content type and the given items parent folder.
        /// If items are entities, use their content type and determine parent folder:
        /// - If item has a folder, use it
        /// - Otherwise, use the root folder for the content type.
        /// </summary>
        private void DetermineContentTypeAndParent()
        {
            // Only the first item decides content type and parent; the other items are checked
            // against it in InternalCheckRules.
            var firstItem = Items?.FirstOrDefault();
            if (firstItem == null)
            {
                // An empty selection leaves no parent, so sibling lookup yields nothing and
                // validation reports NoItemsToMoveError.
                ContentType = EntityType.Unknown;
                ParentFolder = null;
                return;
            }

            // Check if first item is a folder
            if (firstItem is Folder folder)
            {
                ContentType = folder.ContentType;
                // The new folder becomes a sibling of the first selected folder; a folder with no
                // parent falls back to the root folder of its content type.
                ParentFolder = folder.Folder ?? GetRootFolderForContentType(folder.ContentType);
                return;
            }

            // Otherwise, item is an entity - use its content type
            ContentType = firstItem.EntityType;

            var itemFolder = GetFolderFromEntity(firstItem);
            // Use item's folder if it has one, otherwise use root folder
            ParentFolder = itemFolder ?? GetRootFolderForContentType(ContentType);
        }

        /// <summary>
        /// Gets the Folder from an entity if it has one.
        /// </summary>
        private Folder GetFolderFromEntity(Entity entity)
        {
            // Entity types other than these four have no folder and fall back to the root folder.
            return entity switch
            {
                Document document => document.Folder,
                Memo memo => memo.Folder,
                NetworkView networkView => networkView.Folder,
                Tag tag => tag.Folder,
                _ => null
            };
        }

        /// <summary>
        /// Gets existing sibling folders for the current parent (for uniqueness checking).
        /// </summary>
        private IEnumerable<Folder> GetExistingSiblings()
        {
            // Null only for an empty selection or an unsupported content type; no siblings then
            // means any name counts as unique.
            if (ParentFolder == null)
                return Enumerable.Empty<Folder>();

            return ParentFolder.Entries.OfType<Folder>();
        }

        /// <summary>
        /// Gets the root folder for a content type.
        /// </summary>
        private Folder GetRootFolderForContentType(EntityType contentType)
        {
            return contentType switch
            {
                EntityType.Document => CurrentProject.DocumentFolder,
                EntityType.Memo => CurrentProject.MemoFolder,
                EntityType.NetworkView => CurrentProject.NetworkFolder,
                EntityType.Tag => CurrentProject.TagFolder,
                _ => null
            };
        }

        #endregion Methods

        #region BusinessAction<> Implementations

        protected override TransactionRequirementEnum TransactionRequirement
        {
            get { return TransactionRequirementEnum.Requires; }
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            // Stops at the first failure, so at most one type error is reported and name
            // validation is skipped.
            if (Items == null || !Items.Any())
            {
                ValidationErrors.Add(new NoItemsToMoveError());
                return;
            }

            foreach (var item in Items)
            {
                if (item is Folder f)
                {
                    // Folders are compared by the type of content they hold, other entities by
                    // their own type.
                    if (f.ContentType != ContentType)
                    {
                        ValidationErrors.Add(new IncompatibleFolderError(f, ContentType));
                        return;
                    }
                }
                else
                {
                    if (item.EntityType != ContentType)
                    {
                        ValidationErrors.Add(new IncompatibleEntityError(item, ContentType));
                        return;
                    }
                }
            }

            AddValidationResults(Rule.ValidateName());
        }

        protected override Folder InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // Create the new folder
            var newFolder = Folder.CreateFolder(CurrentProject, Rule.ConformingName, ContentType, Author, Owner, ParentFolder);

            // Move all items to the new folder
            foreach (var entity in Items)
            {
                if (entity is Folder subFolder)
                {
                    // Move subfolder to new folder
                    subFolder.Folder = newFolder;
                    // Re-parenting a folder keeps its name; only non-folder entities get a
                    // uniqueness pass.
                    subFolder.RecordModification(CurrentUser);
                }
                else
                {
                    // Move entity to new folder
                    MoveEntityToFolder(entity, newFolder);
                }
            }

            // Recorded once after all moves, not per item.
            CurrentProject.RecordFrequencyModification();

            return newFolder;
        }

        /// <summary>
        /// Moves an entity to the target folder, ensuring unique names within the target folder.
        /// </summary>
        private void MoveEntityToFolder(Entity entity, Folder targetFolder)
        {
            switch (entity)
            {
                case Document doc:
                    doc.Folder = targetFolder;
                    EnsureUniqueName(doc, targetFolder.Id);
                    break;
                case Tag tag:
                    tag.Folder = targetFolder;
                    // The folder is assigned before renaming, so the folder-scoped rule sees the
                    // entity in its new place.
                    EnsureUniqueName(tag, targetFolder.Id);
                    break;
                case Memo memo:
                    memo.Folder = targetFolder;
                    EnsureUniqueName(memo, targetFolder.Id);
                    break;
                case NetworkView network:
                    network.Folder = targetFolder;
                    EnsureUniqueName(network, targetFolder.Id);
                    break;
            }

            // Recorded for every entity, including types the switch skips, which are not moved.
            entity.RecordModification(CurrentUser);
        }

        /// <summary>
        /// Ensures the entity has a unique name within its new folder.
        /// </summary>
        private void EnsureUniqueName(Entity entity, Guid targetFolderId)
        {
            var namingRule = CreateNamingRuleForEntity(entity, targetFolderId);
            namingRule.Name = entity.Name;
            // The unique name is written back, so a clash in the target folder renames the moved
            // entity.
            entity.Name = namingRule.EnsureNameToBeUnique();
        }

        /// <summary>
        /// Creates the appropriate naming rule for an entity with folder scoping.
        /// </summary>
        private UniqueNamingRule CreateNamingRuleForEntity(Entity entity, Guid targetFolderId)
        {
            // Unsupported types throw here, but MoveEntityToFolder only calls this for documents,
            // tags, memos and networks.
            return entity switch
            {
                Memo memo => MemoNamingRule.WithFolderScope(CurrentProject, targetFolderId, memo),
                Tag tag => TagFolderNamingRule.WithFolderScope(CurrentProject, targetFolderId, tag),
                Document doc => DocumentNamingRule.WithFolderScope(CurrentProject, targetFolderId, doc),
                NetworkView network => NetworkViewNamingRule.WithFolderScope(CurrentProject, targetFolderId, network),
                _ => throw new NotSupportedException($"Entity type {entity.GetType().Name} is not supported.")
            };
        }

        #endregion BusinessAction<> Implementations
    }

    /// <summary>
    /// Error when no items are provided for moving.
    /// </summary>
    public class NoItemsToMoveError : ValidationError
    {
        public override UiString DefaultErrorText
        {
            get { return new UiString("No items selected to move.".NlsNeutral()); }
        }
    }

    /// <summary>
    /// Error when items have incompatible content types.
    /// </summary>
    public class IncompatibleFolderError : ValidationError
    {
        public Folder Folder { get; }
        public EntityType ExpectedContentType { get; }

        public IncompatibleFolderError(Folder folder, EntityType expectedContentType)
        {
            Folder = folder;
            ExpectedContentType = expectedContentType;
        }

        public override UiString DefaultErrorText
        {
            get { return new UiString($"Folder '{Folder?.Name}' has content type {Folder?.ContentType} but expected {ExpectedContentType}.".NlsNeutral()); }
        }
    }

    public class IncompatibleEntityError : ValidationError
    {
        public Entity Entity { get; }
        public EntityType ExpectedType { get; }

        public IncompatibleEntityError(Entity entity, EntityType expectedType)
        {
            Entity = entity;
            ExpectedType = expectedType;
        }

        public override UiString DefaultErrorText
        {
            get { return new UiString($"Entity '{Entity?.Name}' has type {Entity?.EntityType} but expected {ExpectedType}.".NlsNeutral()); }
        }
    }
}
