/*
 * Creates a tag group without a query, under a unique name, and adds it to the current project.
 * The static helper GetNewOrExistingUniqueTagGroup returns an existing non-smart tag group whose
 * name matches exactly, can optionally accept a group offered during name unification, and
 * otherwise creates a new one.
 */
using System.Linq;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags
{
    public class CreateNormalTagGroupAction : CreateNormalGroupAction<TagGroup, Tag, AddTagsToTagGroupAction>
    {
        public CreateNormalTagGroupAction(ProjectSession projectSession)
            : base(projectSession)
        {
        }

        protected override UniqueNamingRule CreateNamingRule()
        {
            // Uniqueness is checked against all tag groups in the project, smart ones included.
            return new UniqueNamingRule(() => CurrentProject.TagGroups);
        }

        protected override AddTagsToTagGroupAction CreateAddItemsAction() => new AddTagsToTagGroupAction(Session);

        protected override TagGroup CreateGroup(BusinessActionExecuteParameters executeParameters)
        {
            // The null query makes this a normal group; author and owner come from the base
            // action.
            TagGroup newGroup = new TagGroup(Rule.ConformingName, null, Author, Owner);
            CurrentProject.AddTagGroup(newGroup);
            return newGroup;
        }

        public static TagGroup GetNewOrExistingUniqueTagGroup(string groupName, WorkUnit workUnit, ProjectSession session, bool canReuseExistingNextGroup = false)
        {
            // Only non-smart groups count for the exact-match lookup, so a smart group with the
            // same name is never returned here.
            var rule = new UniqueNamingRule(() => session.Project.TagGroups.Where(item => !item.IsSmart))
            {
                Name = groupName
            };

            // is there an exactly matching tag group ?
            TagGroup matchTagGroup = rule.FirstExistingEntityIfAny() as TagGroup;

            // create new code group
            if (matchTagGroup == null)
            {
                CreateNormalTagGroupAction action = new CreateNormalTagGroupAction(session)
                {
                    Name = groupName
                };
                if (canReuseExistingNextGroup)
                {
                    // The callback takes the first non-smart TagGroup it is offered and stores it
                    // in matchTagGroup. If that has happened by the time UnifyName returns, no new
                    // group is created.
                    action.Rule.GetExistingEntityForReuseFunction = entity =>
                    {
                        if (entity.EntityType == EntityType.TagGroup)
                            if (entity is TagGroup tg)
                                if (!tg.IsSmart)
                                {
                                    matchTagGroup = tg;
                                    return true;
                                }
                        return false;
                    };
                }

                action.UnifyName();
                // An invalid create action makes the method return null.
                if (matchTagGroup == null && action.IsValid())
                {
                    matchTagGroup = action.Execute(workUnit);
                }
            }

            return matchTagGroup;
        }

    }
}
