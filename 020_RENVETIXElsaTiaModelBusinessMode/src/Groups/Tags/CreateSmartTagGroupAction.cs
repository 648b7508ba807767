/*
 * Creates a tag group defined by a query term that the base action passes in. The name must be
 * unique among all tag groups. The current user is both author and owner, and the group is added
 * to the project.
 */
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags
{
    public class CreateSmartTagGroupAction : CreateSmartGroupAction<TagGroup, Tag>
    {
        public CreateSmartTagGroupAction(ProjectSession projectSession)
            : base(projectSession)
        {
        }

        protected override UniqueNamingRule CreateNamingRule()
        {
            return new UniqueNamingRule(() => CurrentProject.TagGroups);
        }

        protected override TagGroup CreateGroup(BusinessActionExecuteParameters executeParameters, TermComponent<Tag> query)
        {
            TagGroup newGroup = new TagGroup(Rule.ConformingName, query, CurrentUser, CurrentUser);
            CurrentProject.AddTagGroup(newGroup);
            return newGroup;
        }
    }
}
