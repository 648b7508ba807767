using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.MemoGroups
{
    /// <summary>
    /// Base of the dialogs that create a memo group; the action names and creates the group.
    /// </summary>
    internal abstract class CreateMemoGroupDialogClient<TAction> : CreateGroupDialogClient<TAction, MemoGroup>
        where TAction : ProjectBusinessAction<MemoGroup, NoExecuteParameters>, IUniqueNameAction
    {
        protected CreateMemoGroupDialogClient(ProjectSession session, TAction createAction) : base(session, createAction)
        {
            ExecuteTitle = UiStrings.CreateMemoGroupDialogClient__Creating_Memo_Group.UiString();
            ExecuteSuccessMessage = UiStrings.CreateMemoGroupDialogClient__Memo_Group_Created.UiString();
        }

        protected override UiString GroupMustHaveNameErrorMessage => UiStrings.Global__Memo_group_must_have_a_name〳Period〵.UiString();

        protected override UiString GroupNameIsInvalidErrorMessage => UiStrings.Global__Memo_group_name_cannot_be_used〳Period〵.UiString();
    }
}
