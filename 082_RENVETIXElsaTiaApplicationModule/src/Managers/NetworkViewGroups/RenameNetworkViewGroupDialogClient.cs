using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.NetworkViewGroups;

public class RenameNetworkViewGroupDialogClient : RenameEntityDialogClient<NetworkViewGroup>
{
    public RenameNetworkViewGroupDialogClient(ProjectSession session, NetworkViewGroup group) : base(
        new RenameNetworkViewGroupAction(session, group))
    {
        Title = UiStrings.Global__Rename_Network_Group.UiString();
        ExecuteTitle = UiStrings.RenameNetworkViewGroupDialogClient__Renaming_Network_Group.UiString();
        // Uses the group's name from when the dialog opened, so the success message shows the name
        // before the rename.
        ExecuteSuccessMessage = (UiString)string.Format(UiStrings.RenameNetworkViewGroupDialogClient__Network_Group_Renamed_Colon__QuotOpen__0__QuotClose, group.Name);
        ExecuteUndoMessage = UiStrings.Global__Rename_Network_Group.UiString();
    }

    /// <summary>
    /// The error texts are shared with the create dialogs, so renaming and creating a group report
    /// the same wording.
    /// </summary>
    protected override UiString EntityMustHaveNameErrorMessage =>
        UiStrings.Global__Network_group_must_have_a_name_Period.UiString();

    protected override UiString EntityNameIsInvalidErrorMessage =>
        UiStrings.Global__Network_group_name_cannot_be_used_Period.UiString();
}
