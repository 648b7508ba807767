/*
 * Creates a smart network view group built from existing network view groups. It shows a
 * smart-group dialog seeded with those groups and the default operator; if the dialog is confirmed
 * and valid, the group is created and returned, and otherwise null is returned. The merit is
 * always Normal.
 */
using System.Collections;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.NetworkViewGroups;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
	internal class NewSmartNetworkViewGroupServiceImplementation : NewSmartGroupService<NetworkViewGroup>
	{
		internal NewSmartNetworkViewGroupServiceImplementation(ProjectUiSession session) : base(session)
		{
		}

		protected override NetworkViewGroup InternalExecute(Parameters<NetworkViewGroup> parameters)
		{
			// Cast through the non-generic IEnumerable requires every entity to be a
			// NetworkViewGroup, or enumeration throws. The dialog receives a read-only copy.
			var groups = ((IEnumerable)parameters.Entities).Cast<NetworkViewGroup>().ToList().AsReadOnly();
			// The dialog receives the selected groups and the default operator; the last two
			// arguments, true and null, are passed as they stand.
			CreateGroupDialogClient dialog = new CreateSmartNetworkViewGroupDialogClient(Session,
				groups, parameters.DefaultOperator, true, null);

			// Both a true dialog result and IsValid are required. Execute performs the creation,
			// and the `as` cast yields null if GetGroup returns something other than a
			// NetworkViewGroup.
			if (CreateDialog.Create(parameters.UiService, dialog) == true && dialog.IsValid)
			{
				dialog.Execute(parameters.UiService);
				return dialog.GetGroup() as NetworkViewGroup;
			}

			return null;
		}

		protected override ServiceMerit InternalQueryMerit(Parameters<NetworkViewGroup> parameters)
		{
			return ServiceMerit.Normal;
		}
	}
}
