/*
 * Dialog client that renames a network view. It wraps a RenameNetworkViewAction and supplies the
 * titles, messages and network-specific name-error texts that the generic rename base shows.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.NetworkViews;

public class RenameNetworkViewRenameDialogClient : RenameEntityDialogClient<NetworkView>
{
    public RenameNetworkViewRenameDialogClient(ProjectSession session, NetworkView networkView) : base(
        new RenameNetworkViewAction(session, networkView))
    {
        Title = UiStrings.Global__Rename_Network.UiString();
        ExecuteTitle = UiStrings.RenameNetworkViewRenameDialogClient__Renaming_Network.UiString();
        // networkView.Name is formatted when the dialog is constructed, so the success message
        // shows the name from before the rename, not the new one.
        ExecuteSuccessMessage =
            (UiString)string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.RenameNetworkViewRenameDialogClient__Network_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵,
                networkView.Name);
        ExecuteUndoMessage = UiStrings.Global__Rename_Network.UiString();
    }

    /// <summary>
    /// Unlike the group dialogs, these error texts are specific to this class rather than global
    /// strings, though they play the same two roles.
    /// </summary>
    protected override UiString EntityMustHaveNameErrorMessage =>
        global::RENVETIX.ElsaTia.I18N.UiStrings.RenameNetworkViewRenameDialogClient__Network_must_have_a_name〳Period〵.UiString();

    protected override UiString EntityNameIsInvalidErrorMessage =>
        global::RENVETIX.ElsaTia.I18N.UiStrings.RenameNetworkViewRenameDialogClient__Network_name_cannot_be_used〳Period〵.UiString();
}
