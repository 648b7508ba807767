using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.MemoGroups;

/// <summary>
/// Client of the rename dialog for a memo group.
/// </summary>
public class RenameMemoGroupDialogClient : RenameEntityDialogClient<MemoGroup>
{
    public RenameMemoGroupDialogClient(ProjectSession session, MemoGroup group) : base(
        new RenameMemoGroupAction(session, group))
    {
        Title = UiStrings.Global__Rename_Memo_Group.UiString();
        ExecuteTitle = UiStrings.RenameMemoGroupDialogClient__Renaming_Memo_Group.UiString();
        // Uses the group's name from when the dialog opened, so the success message shows the name
        // before the rename.
        ExecuteSuccessMessage = (UiString)string.Format(UiStrings.RenameMemoGroupDialogClient__Memo_Group_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵, group.Name);
        ExecuteUndoMessage = UiStrings.Global__Rename_Memo_Group.UiString();
    }

    protected override UiString EntityMustHaveNameErrorMessage =>
        UiStrings.Global__Memo_group_must_have_a_name〳Period〵.UiString();

    protected override UiString EntityNameIsInvalidErrorMessage =>
        UiStrings.Global__Memo_group_name_cannot_be_used〳Period〵.UiString();
}
