/*
 * Makes a document a member of a document group by adding it to the group's ExplicitEntries
 * instead of creating a Link; the rule's result is whatever Add returns.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    internal sealed class DocumentGroupMembershipRule : GroupEntityMembershipRule<Document, DocumentGroup>
    {
        protected override bool LinkEntities(Document item, DocumentGroup group, Project project, RelationType relationType, 
            User author, User owner, Parameters parameters)
        {
            return group.ExplicitEntries.Add(item);
        }

        public override UiString UndoTitle => UiStrings.Global__Add_Document_to_Document_Group.UiString();
    }
}
