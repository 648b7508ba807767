using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.TagGroups;

/// <summary>
/// Client of the rename dialog for a code group.
/// </summary>
public class RenameTagGroupDialogClient : RenameEntityDialogClient<TagGroup>
{
    public RenameTagGroupDialogClient(ProjectSession session, TagGroup group) : base(
        new RenameTagGroupAction(session, group))
    {
        Title = UiStrings.Global__Rename_Code_Group.UiString();
        ExecuteTitle = UiStrings.RenameTagGroupDialogClient__Renaming_Code_Group.UiString();
        // Uses the group's name from when the dialog opened, so the success message shows the name
        // before the rename.
        ExecuteSuccessMessage = (UiString)string.Format(UiStrings.RenameTagGroupDialogClient__Code_Group_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵, group.Name);
        ExecuteUndoMessage = UiStrings.Global__Rename_Code_Group.UiString();
    }

    protected override UiString EntityMustHaveNameErrorMessage =>
        UiStrings.Global__Code_group_must_have_a_name〳Period〵.UiString();

    protected override UiString EntityNameIsInvalidErrorMessage =>
        UiStrings.Global__Code_group_name_cannot_be_used〳Period〵.UiString();
}
