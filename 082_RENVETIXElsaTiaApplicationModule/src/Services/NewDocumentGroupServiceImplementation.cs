/*
 * Creates a normal document group from the documents passed in. It builds a creation dialog client
 * over them and shows it; if the dialog is confirmed and valid, the group is created and returned,
 * and otherwise null is returned. The merit is always Normal.
 */
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.DocumentGroups;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
	internal class NewDocumentGroupServiceImplementation : NewGroupService<DocumentGroup, Model.CoreModel.Document>
	{
		internal NewDocumentGroupServiceImplementation(ProjectUiSession session) : base(session)
		{
		}

		protected override DocumentGroup InternalExecute(Parameters<Model.CoreModel.Document> parameters)
		{
			// The entities are copied into a list once, so the dialog client works on a fixed set.
			var documents = parameters.Entities.ToList();
			CreateGroupDialogClient dialog = new CreateNormalDocumentGroupDialogClient(Session, documents);

			// Both a true dialog result and IsValid are required. Execute performs the creation
			// through the UI service, and the `as` cast yields null if GetGroup returns something
			// other than a DocumentGroup.
			if (CreateDialog.Create(parameters.UiService, dialog) == true && dialog.IsValid)
			{
				dialog.Execute(parameters.UiService);
				return dialog.GetGroup() as DocumentGroup;
			}

			return null;
		}

		protected override ServiceMerit InternalQueryMerit(Parameters<Model.CoreModel.Document> parameters)
		{
			return ServiceMerit.Normal;
		}
	}
}
