/*
 * Opens a snapshot dialog for a smart group, using the dialog client that matches the group's
 * type: document, tag, memo or network view. The client's Execute runs only when the dialog
 * returns true and the client reports itself valid. For any other group type no dialog opens and
 * the result is false.
 */
using RENVETIX.ElsaTia.ApplicationModules.Managers.DocumentGroups;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Managers.MemoGroups;
using RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViewGroups;
using RENVETIX.ElsaTia.ApplicationModules.Managers.TagGroups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Services;

/// <summary>
/// Service executes the create smart group snapshot dialog.
/// </summary>
public class CreateSmartGroupSnapshotServiceImplementation
	: CreateSmartGroupSnapshotService
{
	public CreateSmartGroupSnapshotServiceImplementation (ProjectUiSession session) : base (session)
	{
	}

	protected override RENVETIX.ElsaTia.Common.Services.ServiceMerit InternalQueryMerit (Parameters parameters)
	{
		// Reports Exceptional merit whatever group is passed; unsupported groups are handled in
		// InternalExecute.
		return new RENVETIX.ElsaTia.Common.Services.ServiceMerit (RENVETIX.ElsaTia.Common.Services.ServiceMerit.MeritEnum.Exceptional);
	}

	protected override bool InternalExecute (Parameters parameters)
	{
		var dialogClient = GetSnapshotSmartGroupDialogClient (parameters.Group);
		// Unsupported or null groups give no dialog client and end here with false.
		if (dialogClient == null) {
			return false;
		}
		var dialogRes = CreateDialog.Create (parameters.Service, dialogClient);
		// Create the snapshot group when the OK button of the opened dialog was clicked.
		if (dialogRes == true && dialogClient.IsValid) {
			dialogClient.Execute (parameters.Service);
		}
		// The result reflects only the dialog's confirmation, so a confirmed dialog with an
		// invalid client still yields true.
		return dialogRes == true;
	}

	/// <summary>
	/// Type tests run in this order and the first match wins; a null group or any other group type
	/// gives null.
	/// </summary>
	private SnapshotSmartGroupDialogClient GetSnapshotSmartGroupDialogClient
		(Group group)
	{
		if (group is DocumentGroup) {
			return new SnapshotSmartDocumentGroupDialogClient (Session, (group as DocumentGroup)!);
		}
		if (group is TagGroup) {
			return new SnapshotSmartTagGroupDialogClient (Session, (group as TagGroup)!);
		}
		if (group is MemoGroup) {
			return new SnapshotSmartMemoGroupDialogClient (Session, (group as MemoGroup)!);
		}
		return group is NetworkViewGroup
			? new SnapshotSmartNetworkViewGroupDialogClient (Session, (group as NetworkViewGroup)!)
			: null;
	}
}
