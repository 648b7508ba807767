/*
 * Creates a smart document group built from existing document groups. It shows a smart-group
 * dialog seeded with those groups and the default operator; if the dialog is confirmed and valid,
 * the group is created and returned, and otherwise null is returned. The merit is always Normal.
 */
using System.Collections;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DocumentGroups;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
	internal class NewSmartDocumentGroupServiceImplementation : NewSmartGroupService<DocumentGroup>
	{
		internal NewSmartDocumentGroupServiceImplementation(ProjectUiSession session) : base(session)
		{
		}

		protected override DocumentGroup InternalExecute(Parameters<DocumentGroup> parameters)
		{
			// Cast through the non-generic IEnumerable requires every entity to be a
			// DocumentGroup, or enumeration throws. The dialog receives a read-only copy.
			var groups = ((IEnumerable)parameters.Entities).Cast<DocumentGroup>().ToList().AsReadOnly();
			// The dialog receives the selected groups and the default operator; the last two
			// arguments, true and null, are passed as they stand.
			Common.Managers.Groups.CreateGroupDialogClient dialog = new CreateSmartDocumentGroupDialogClient(Session,
				groups, parameters.DefaultOperator, true, null);

			// Both a true dialog result and IsValid are required; the `as` cast yields null if
			// GetGroup returns something other than a DocumentGroup.
			if (CreateDialog.Create(parameters.UiService, dialog) == true &&
				dialog.IsValid)
			{
				dialog.Execute(parameters.UiService);
				return dialog.GetGroup() as DocumentGroup;
			}

			return null;
		}

		protected override ServiceMerit InternalQueryMerit(Parameters<DocumentGroup> parameters)
		{
			return ServiceMerit.Normal;
		}
	}
}
