/*
 * Concrete rules for linking a memo with a code, document, group, memo, network view or quotation,
 * and for adding a memo or a network view to its matching group. Each link rule supplies a
 * relation category, reads the matching default relation type from the project and creates the
 * link through the matching Link factory method. The two membership rules instead add the item to
 * the group's explicit entries and return the result of that add. The static constructor of
 * LinkRule instantiates and registers each of these sealed classes.
 */
#region Using Directives

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

#endregion

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    /// <summary>
    /// Links a memo as source to a code as target, and is registered once per listed code kind.
    /// </summary>
    internal sealed class MemoCodeLinkRule : TagTargetLinkRule<Memo>
    {
        /// <summary>
        /// Lists four code kinds, without CategoryValue's variable counterpart VariableValue. A new
        /// array is built on each read; registration reads it once and crosses it with the source
        /// keys.
        /// </summary>
        internal override LinkKindKey[] TargetKindKeys => new LinkKindKey[] { CodeTypeLinkKindKey.Independent, CodeTypeLinkKindKey.Category, CodeTypeLinkKindKey.CategoryValue, CodeTypeLinkKindKey.Variable };

        protected override RelationCategory RelationCategory => RelationCategory.MemoCode;

        /// <summary>
        /// The default relation type comes from the project, so it follows whatever that project
        /// has configured for memo-code links.
        /// </summary>
        internal override RelationType GetDefaultRelationType(Project project)
        {
            return project.MemoCodeRelationType;
        }

        /// <summary>
        /// Of the arguments, only the typed entities, the relation type and the two users reach the
        /// factory; the raw items and the parameters are unused here.
        /// </summary>
        protected override Link CreateLink(LinkableItem sourceItem, LinkableItem targetItem, Memo sourceEntity, Tag targetEntity, Project project, RelationType relationType, User author, User owner, Parameters parameters)
        {
            return Link.CreateMemoCodeLink(project, sourceEntity, targetEntity, relationType, author, owner);
        }

        public override UiString UndoTitle => UiStrings.MemoCodeLinkRule__Link_Memo_with_Code.UiString();
    }

    internal sealed class MemoDocumentLinkRule : DocumentTargetLinkRule<Memo>
    {
        protected override RelationCategory RelationCategory => RelationCategory.MemoDocument;

        internal override RelationType GetDefaultRelationType(Project project)
        {
            return project.MemoDocumentRelationType;
        }

        protected override Link CreateLink(LinkableItem sourceItem, LinkableItem targetItem, Memo sourceEntity, Document targetEntity, Project project, RelationType relationType, User author, User owner, Parameters parameters)
        {
            return Link.CreateMemoDocumentLink(project, sourceEntity, targetEntity, relationType, author, owner);
        }

        public override UiString UndoTitle => UiStrings.MemoDocumentLinkRule__Link_Memo_with_Document.UiString();
    }

    internal sealed class MemoGroupLinkRule : GroupTargetLinkRule<Memo>
    {
        protected override RelationCategory RelationCategory => RelationCategory.MemoGroup;

        internal override RelationType GetDefaultRelationType(Project project)
        {
            return project.MemoGroupRelationType;
        }

        protected override Link CreateLink(LinkableItem sourceItem, LinkableItem targetItem, Memo sourceEntity, Group targetEntity, Project project, RelationType relationType, User author, User owner, Parameters parameters)
        {
            return Link.CreateMemoGroupLink(project, sourceEntity, targetEntity, relationType, author, owner);
        }

        public override UiString UndoTitle => UiStrings.MemoGroupLinkRule__Link_Memo_with_Group.UiString();
    }

    internal sealed class MemoGroupMembershipRule : GroupEntityMembershipRule<Memo, MemoGroup>
    {
        /// <summary>
        /// The boolean from ExplicitEntries.Add is handed back unchanged as the outcome of the
        /// link; relation type, users and parameters play no part in a membership.
        /// </summary>
        protected override bool LinkEntities(Memo item, MemoGroup group, Project project, RelationType relationType, User author, User owner, Parameters parameters)
        {
            return group.ExplicitEntries.Add(item);
        }

        public override UiString UndoTitle => UiStrings.Global__Add_Memo_to_Memo_Group.UiString();
    }

    internal sealed class MemoMemoLinkRule : MemoTargetLinkRule<Memo>
    {
        protected override RelationCategory RelationCategory => RelationCategory.MemoMemo;

        internal override RelationType GetDefaultRelationType(Project project)
        {
            return project.MemoMemoRelationType;
        }

        protected override Link CreateLink(LinkableItem sourceItem, LinkableItem targetItem, Memo sourceEntity, Memo targetEntity, Project project, RelationType relationType, User author, User owner, Parameters parameters)
        {
            return Link.CreateMemoMemoLink(project, sourceEntity, targetEntity, relationType, author, owner);
        }

        public override UiString UndoTitle => UiStrings.MemoMemoLinkRule__Link_Memo_with_Memo.UiString();
    }

    internal sealed class MemoNetworkLinkRule : NetworkViewTargetLinkRule<Memo>
    {
        protected override RelationCategory RelationCategory => RelationCategory.MemoNetwork;

        internal override RelationType GetDefaultRelationType(Project project)
        {
            return project.MemoNetworkRelationType;
        }

        protected override Link CreateLink(LinkableItem sourceItem, LinkableItem targetItem, Memo sourceEntity, NetworkView targetEntity, Project project, RelationType relationType, User author, User owner, Parameters parameters)
        {
            return Link.CreateMemoNetworkLink(project, sourceEntity, targetEntity, relationType, author, owner);
        }

        public override UiString UndoTitle => UiStrings.MemoNetworkLinkRule__Link_Memo_with_Network.UiString();
    }

    internal sealed class MemoQuotationLinkRule : QuotationTargetLinkRule<Memo>
    {
        protected override RelationCategory RelationCategory => RelationCategory.MemoQuotation;

        internal override RelationType GetDefaultRelationType(Project project)
        {
            return project.MemoQuotationRelationType;
        }

        protected override Link CreateLink(LinkableItem sourceItem, LinkableItem targetItem, Memo sourceEntity, Quotation targetEntity, Project project, RelationType relationType, User author, User owner, Parameters parameters)
        {
            return Link.CreateMemoQuotationLink(project, sourceEntity, targetEntity, relationType, author, owner);
        }

        public override UiString UndoTitle => UiStrings.MemoQuotationLinkRule__Link_Memo_with_Quotation.UiString();
    }

    /// <summary>
    /// Fixes Memo as the target entity type for any Entity source; MemoMemoLinkRule is its only
    /// subclass here.
    /// </summary>
    internal abstract class MemoTargetLinkRule<TSource> : LinkEntityLinkRule<TSource, Memo>
        where TSource : Entity
    { }

    internal sealed class NetworkViewGroupMembershipRule : GroupEntityMembershipRule<NetworkView, NetworkViewGroup>
    {
        /// <summary>
        /// Same as the memo case: the network view goes into the group's explicit entries, and the
        /// result of that add is returned as is.
        /// </summary>
        protected override bool LinkEntities(NetworkView item, NetworkViewGroup group, Project project, RelationType relationType, User author, User owner, Parameters parameters)
        {
            return group.ExplicitEntries.Add(item);
        }

        public override UiString UndoTitle => UiStrings.Global__Add_Network_to_Network_Group.UiString();
    }
}
