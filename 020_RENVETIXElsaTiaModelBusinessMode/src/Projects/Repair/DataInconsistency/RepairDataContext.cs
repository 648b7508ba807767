/*
 * Holds the shared state for one repair run: the current library's object repository, the repair
 * transaction, and one MissingObjectsList per kind of reference that can dangle. While examining,
 * rules call GetItems and IsValidObjectId and register each dangling Id, together with a fix
 * callback, in the matching list. FixupReferences then has a set of those lists run their fixes
 * with this context.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.DataInconsistency
{
    internal sealed class RepairDataContext
    {
        public ProjectSession Session { get { return RepairAction.Session; } }
        internal readonly RepairProjectAction RepairAction;
        readonly ObjectRepository ObjectRepository;

        /// <summary>
        /// Lists are resolved in this order: locations, query term entities, network view node
        /// entities, projects, folders.
        /// </summary>
        internal void FixupReferences()
        {
            MissingLocations.FixupReferences(this);
            MissingAtomicTermEntities.FixupReferences(this);
            MissingNodeEntities.FixupReferences(this);
            MissingProjects.FixupReferences(this);
            MissingFolders.FixupReferences(this);
        }

        /// <summary>
        /// GetItems reads items through whatever this holds at call time, and the fix callbacks
        /// write property values through it.
        /// </summary>
        internal Transaction Transaction;

        public readonly MissingObjectsList<Location> MissingLocations = new MissingObjectsList<Location>();
        public readonly MissingObjectsList<User> MissingUsers = new MissingObjectsList<User>();
        public readonly MissingObjectsList<User> MissingAuthors = new MissingObjectsList<User>();
        public readonly MissingObjectsList<Entity> MissingNodeEntities = new MissingObjectsList<Entity>();
        public readonly MissingObjectsList<Entity> MissingAtomicTermEntities = new MissingObjectsList<Entity>();
        public readonly MissingObjectsList<Document> MissingDocumentAssociations = new MissingObjectsList<Document>();
        public readonly MissingObjectsList<Memo> MissingMemoAssociations = new MissingObjectsList<Memo>();
        public readonly MissingObjectsList<Tag> MissingTagAssociations = new MissingObjectsList<Tag>();
        public readonly MissingObjectsList<NetworkView> MissingNetworkViewAssociations = new MissingObjectsList<NetworkView>();
        public readonly MissingObjectsList<DocumentGroup> MissingDocumentGroupAssociations = new MissingObjectsList<DocumentGroup>();
        public readonly MissingObjectsList<MemoGroup> MissingMemoGroupAssociations = new MissingObjectsList<MemoGroup>();
        public readonly MissingObjectsList<TagGroup> MissingTagGroupAssociations = new MissingObjectsList<TagGroup>();
        public readonly MissingObjectsList<NetworkViewGroup> MissingNetworkViewGroupAssociations = new MissingObjectsList<NetworkViewGroup>();
        public readonly MissingObjectsList<Project> MissingProjects = new MissingObjectsList<Project>();
        public readonly MissingObjectsList<Folder> MissingFolders = new MissingObjectsList<Folder>();

        public RepairDataContext(RepairProjectAction action)
        {
            RepairAction = action;
            // The repository is taken once, at construction, from the session's current library.
            ObjectRepository = action.Session.CurrentLibrary.Repository;
        }

        public IEnumerable<TItem> GetItems<TItem>() where TItem : ProjectLibraryObject
        {
            // Items come from the repository cache for TItem, read through the current
            // Transaction.
            return ObjectRepository.GetCache<TItem>().GetItems(Transaction);
        }

        internal bool IsValidObjectId<TItem>(Guid id) where TItem : ProjectLibraryObject
        {
            if(id.Equals(Guid.Empty))
            {
                // an empty guid is ok since they are often used as terminator for references entitites and documents
                return true;
            }
            else
            {
                // A non-empty Id is valid only when the cache for TItem returns an item for it.
                ProjectLibraryObject item = ObjectRepository.GetCache(typeof(TItem)).GetItem(id, false);
                if(item != null)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
