/*
 * Creates a normal network view group from the network views passed in. It shows a creation dialog
 * over them; if the dialog is confirmed and valid, it creates the group and returns it, and
 * otherwise it returns null. The merit is always Normal.
 */
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.NetworkViewGroups;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
	internal class NewNetworkGroupServiceImplementation : NewGroupService<NetworkViewGroup, NetworkView>
	{
		internal NewNetworkGroupServiceImplementation(ProjectUiSession session) : base(session)
		{
		}

		protected override NetworkViewGroup InternalExecute(Parameters<NetworkView> parameters)
		{
			// The entities are copied into a list once, so the dialog client works on a fixed set
			// of views.
			var networks = parameters.Entities.ToList();
			CreateGroupDialogClient dialog = new CreateNormalNetworkViewGroupDialogClient(Session, networks);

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

		protected override ServiceMerit InternalQueryMerit(Parameters<NetworkView> parameters)
		{
			return ServiceMerit.Normal;
		}
	}
}
