/*
 * Membership rule that adds a code tag of any listed kind, including folders and variable values,
 * to a code group. Validation runs the base item checks and then rejects two cases with
 * EntitiesNotLinkableError: a smart code whose term already refers to the target group, and a
 * membership that RecursionDetector says would make a recursive tree. Linking only adds the tag to
 * the group's explicit entries.
 */
using System.Linq;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Terms;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules {
    internal sealed class CodeGroupMembershipRule : GroupEntityMembershipRule<Tag, TagGroup> {
        internal override LinkKindKey[] SourceKindKeys {
            get { return new[] { 
                CodeTypeLinkKindKey.Independent, CodeTypeLinkKindKey.Category, CodeTypeLinkKindKey.CategoryValue, 
                CodeTypeLinkKindKey.Folder, CodeTypeLinkKindKey.Variable, CodeTypeLinkKindKey.VariableValue, }; 
            }
        }

        /// <summary>
        /// Returns what ExplicitEntries.Add reports, so the outcome for a tag that is already an
        /// entry depends on that collection.
        /// </summary>
        protected override bool LinkEntities(Tag item, TagGroup group, Project project, RelationType relationType, User author, User owner, Parameters parameters) {
            return group.ExplicitEntries.Add(item);
        }

        public override UiString UndoTitle
        {
            get { return UiStrings.Global__Add_Code_to_Code_Group.UiString(); }
        }

        internal override void CheckItems(IValidationClient client, LinkableItem sourceItem, LinkableItem targetItem, Project project, RelationType relationType, bool ignoreRelationType, Parameters parameters)
        {
            base.CheckItems(client, sourceItem, targetItem, project, relationType, ignoreRelationType, parameters);

            // A smart code's term that contains the group would leave the group and the code
            // referring to each other.
            if (DoesSmartTagContainsGroup(sourceItem, targetItem))
            {
                client.AddValidationError(new EntitiesNotLinkableError(this, sourceItem, targetItem, parameters));
            }

            // Both checks run independently, so one request can collect two
            // EntitiesNotLinkableError entries.
            var sourceEntity = sourceItem.GetExistingEntity();
            var targetEntity = targetItem.GetExistingEntity();

            // The detector takes a list of candidate sources; here the list holds only the single
            // source entity.
            Entity[] potentialSourceEntities = { sourceEntity };

            if (RecursionDetector.WillCreateRecursiveTree(targetEntity, potentialSourceEntities.ToList()))
            {
                client.AddValidationError(new EntitiesNotLinkableError(this, sourceItem, targetItem, parameters));
            }
        }

        /// <summary>
        /// Returns false unless the source is an existing smart tag and the target is an existing
        /// tag group. Only then is the tag's term searched.
        /// </summary>
        private bool DoesSmartTagContainsGroup(LinkableItem item, LinkableItem groupItem)
        {
            var tag = item.GetExistingEntity() as Tag;
            if (tag == null) return false;
            if (!tag.IsSmart) return false;

            var group = groupItem.GetExistingEntity() as TagGroup;
            if (group == null) return false;

            return tag.GetTerm().Contains(group);
        }
    }
}
