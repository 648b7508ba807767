/*
 * Dialog client that renames a network view group. It wraps a RenameNetworkViewGroupAction and
 * fills in the titles, messages and name-error texts that the generic rename base shows.
 */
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
        // group.Name is read and formatted once, when the dialog is built. If a group named "A" is
        // renamed to "B", the success message therefore shows "A". The explicit cast turns the
        // formatted string into a UiString.
        ExecuteSuccessMessage = (UiString)string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.RenameNetworkViewGroupDialogClient__Network_Group_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵, group.Name);
        ExecuteUndoMessage = UiStrings.Global__Rename_Network_Group.UiString();
    }

    /// <summary>
    /// Reuses the same global texts as the create-group dialogs, so creating and renaming a group
    /// give identical name errors.
    /// </summary>
    protected override UiString EntityMustHaveNameErrorMessage =>
        global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Network_group_must_have_a_name〳Period〵.UiString();

    protected override UiString EntityNameIsInvalidErrorMessage =>
        global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Network_group_name_cannot_be_used〳Period〵.UiString();
}
