/*
 * Dialog client that takes a snapshot of a smart network view group. It builds on the generic
 * smart group snapshot client, using a TakeSnapshotNetworkViewGroupAction created for the given
 * session and existing group. The constructor sets the localized subtitle, which names the
 * existing group, and the execute, success and undo texts. The overrides supply the network-group
 * parts: the chosen name goes to the action, the name error messages, and the project's existing
 * network view groups.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViewGroups
{
	internal class SnapshotSmartNetworkViewGroupDialogClient :
		Groups.SnapshotSmartGroupDialogClient<TakeSnapshotNetworkViewGroupAction, NetworkViewGroup>
	{
		public SnapshotSmartNetworkViewGroupDialogClient(ProjectUiSession session, NetworkViewGroup existingGroup)
			: base(existingGroup, new TakeSnapshotNetworkViewGroupAction(session, existingGroup))
		{
			Subtitle = (UiString)string.Format(UiStrings.SnapshotSmartNetworkViewGroupDialogClient__Create_a_snapshot_of_network_group_〳QuotOpen〵〳0〵〳QuotClose〵, existingGroup.Name);
			ExecuteTitle = UiStrings.SnapshotSmartNetworkViewGroupDialogClient__Taking_Network_Group_Snapshot.UiString();
			ExecuteSuccessMessage = UiStrings.SnapshotSmartNetworkViewGroupDialogClient__Network_Group_Snapshot_Created.UiString();
			ExecuteUndoMessage = UiStrings.SnapshotSmartNetworkViewGroupDialogClient__Create_Network_Group_Snapshot.UiString();
		}

		protected override void SetNewName(string newName)
		{
			CreateAction.Name = newName;
		}

		protected override UiString GroupMustHaveNameErrorMessage
		{
			get { return UiStrings.Global__Network_group_must_have_a_name〳Period〵.UiString(); }
		}

		protected override UiString GroupNameIsInvalidErrorMessage
		{
			get { return UiStrings.Global__Network_group_name_cannot_be_used〳Period〵.UiString(); }
		}

		protected override ISet<NetworkViewGroup> GetAllGroups()
		{
			// Reaches the project's group set through the action's session.
			return CreateAction.Session.Project.NetworkViewGroups;
		}
	}
}
