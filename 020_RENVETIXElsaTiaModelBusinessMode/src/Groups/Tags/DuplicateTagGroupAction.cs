/*
 * Duplicates a tag group under a unique name derived from the original's name, registers the copy
 * in the project, and copies the query through its packed term storage.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags
{
    public class DuplicateTagGroupAction : DuplicateGroupAction<TagGroup, Tag, AddTagsToTagGroupAction>
    {
        public DuplicateTagGroupAction(ProjectSession projectSession)
            : base(projectSession)
        {
        }

        protected override UniqueNamingRule CreateNamingRule()
        {
            return new UniqueNamingRule(() => CurrentProject.TagGroups);
        }

        protected override AddTagsToTagGroupAction CreateAddItemsAction() => new AddTagsToTagGroupAction(Session);

        protected override TagGroup CreateGroup(BusinessActionExecuteParameters executeParameters)
        {
            // The rule starts from the original's name and checks it against all tag groups,
            // including the original, so the copy gets a different name.
            Rule.Name = OriginalGroup.Name;
            TagGroup newGroup = new TagGroup(Rule.EnsureNameToBeUnique(true), null, CurrentUser, CurrentUser);
            CurrentProject.AddTagGroup(newGroup);
            return newGroup;
        }

        protected override void CopyQuery(Group original, TagGroup dupllicated)
        {
            // Copies the original's packed term storage into the duplicate and resolves it with
            // the session's current library.
            dupllicated.SetPackedTerm(null, original.PackedTerm.Storage, Session.CurrentLibrary);
        }
    }
}
