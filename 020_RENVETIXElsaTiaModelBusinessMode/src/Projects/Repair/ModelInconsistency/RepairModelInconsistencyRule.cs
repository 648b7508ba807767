/*
 * Defines the base type for model-repair rules, where each subclass implements Repair against a
 * RepairModelContext. GetRules builds a new array of rule instances in a fixed order. The array
 * includes four instances of one generic many-to-many rule, each configured with the property pair
 * of one group-membership type. The shared EntityIsDeleted helper lets subclasses treat a null
 * reference and a deleted entity the same way.
 */
#region Using Directives

using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

#endregion

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
    internal abstract class RepairModelInconsistencyRule
    {
        protected RepairModelInconsistencyRule ()
        {
        }

        #region Members

        public abstract void Repair (RepairModelContext context);

        #endregion

        #region Static Methods

        /// <summary>
        /// True when the entity is missing or deleted (no longer part of its project).
        /// </summary>
        protected static bool EntityIsDeleted (Entity entity)
        {
            // The null check short-circuits before IsDeleted is read, so a missing reference
            // counts as deleted without throwing.
            return entity == null || entity.IsDeleted;
        }

        /// <summary>
        /// Each call returns a new array of new instances. A caller that iterates it runs the rules
        /// in the listed order.
        /// </summary>
        public static IEnumerable<RepairModelInconsistencyRule> GetRules (RepairModelContext context)
        {
            // Each many-to-many rule is given the membership type, its group type and its member
            // type. It also gets the two properties that point from the membership to the group
            // and to the member.
            return new RepairModelInconsistencyRule[]
                   {
                       new ChangeLogEntryAuthorRule (), new ChangeLogCreationEntryRule (), new RestorePartiallyDeletedUsers (), new EnsureTagGroupFullyDeletedRule (),
                       new LinksReferencingDeletedObjectRule (), new MediaContentHandleContentLocationRule (), new DeleteBrokenNetworkViewNodes (), new RepairCodingRelationRule (),
                       new RepairFolderRule (), new DeleteOrphanColorDefinitions (), new ReplaceNullMemoTypeWithDefault (), new RepairNoNameTags (), new RepairNoNameUsersRule (),
                       new RepairWordEmptyTextRule (), new ManyToManyReferenceToDeletedObjectsRule<DocumentGroupDocument, DocumentGroup, Document> (DocumentGroupDocument.Properties.DocumentGroupProperty, DocumentGroupDocument.Properties.DocumentProperty),
                       new ManyToManyReferenceToDeletedObjectsRule<MemoGroupMemo, MemoGroup, Memo> (MemoGroupMemo.Properties.MemoGroupProperty, MemoGroupMemo.Properties.MemoProperty),
                       new ManyToManyReferenceToDeletedObjectsRule<NetworkViewGroupNetworkView, NetworkViewGroup, NetworkView> (NetworkViewGroupNetworkView.Properties.NetworkViewGroupProperty, NetworkViewGroupNetworkView.Properties.NetworkViewProperty),
                       new ManyToManyReferenceToDeletedObjectsRule<TagGroupTag, TagGroup, Tag> (TagGroupTag.Properties.TagGroupProperty, TagGroupTag.Properties.TagProperty),
                       new RelationTypeDuplicateNameRule (), new RepairUnmanagedLinksRule ()
                   };
        }

        #endregion
    }
}
