/*
 * Creates a smart memo group built from existing memo groups. It shows a smart-group dialog seeded
 * with those groups and the default operator; if the dialog is confirmed and valid, the group is
 * created and returned, and otherwise null is returned. The merit is always Normal.
 */
using System.Collections;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.MemoGroups;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
	internal class NewSmartMemoGroupServiceImplementation : NewSmartGroupService<MemoGroup>
	{
		internal NewSmartMemoGroupServiceImplementation(ProjectUiSession session) : base(session)
		{
		}

		protected override MemoGroup InternalExecute(Parameters<MemoGroup> parameters)
		{
			// Cast through the non-generic IEnumerable requires every entity to be a MemoGroup, or
			// enumeration throws. The dialog receives a read-only copy.
			var groups = ((IEnumerable)parameters.Entities).Cast<MemoGroup>().ToList().AsReadOnly();
			Common.Managers.Groups.CreateGroupDialogClient dialog = new CreateSmartMemoGroupDialogClient(Session,
				groups, parameters.DefaultOperator, true, null);

			// Both a true dialog result and IsValid are required. Execute performs the creation,
			// and the `as` cast yields null for any other group type.
			if (CreateDialog.Create(parameters.UiService, dialog) == true && dialog.IsValid)
			{
				dialog.Execute(parameters.UiService);
				return dialog.GetGroup() as MemoGroup;
			}

			return null;
		}

		protected override ServiceMerit InternalQueryMerit(Parameters<MemoGroup> parameters)
		{
			return ServiceMerit.Normal;
		}
	}
}
