using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.TagGroups
{
    /// <summary>
    /// Base of the dialogs that create a code group; the action names and creates the group.
    /// </summary>
    internal abstract class CreateTagGroupDialogClient<TAction> : CreateGroupDialogClient<TAction, TagGroup>
        where TAction : ProjectBusinessAction<TagGroup, NoExecuteParameters>, IUniqueNameAction
    {
        protected CreateTagGroupDialogClient(ProjectSession session, TAction createAction) : base(session, createAction)
        {
            ExecuteTitle = UiStrings.CreateTagGroupDialogClient__Creating_Code_Group.UiString();
            ExecuteSuccessMessage = UiStrings.CreateTagGroupDialogClient__Code_Group_Created.UiString();
        }

        protected override UiString GroupMustHaveNameErrorMessage => UiStrings.Global__Code_group_must_have_a_name〳Period〵.UiString();

        protected override UiString GroupNameIsInvalidErrorMessage => UiStrings.Global__Code_group_name_cannot_be_used〳Period〵.UiString();
    }
}
