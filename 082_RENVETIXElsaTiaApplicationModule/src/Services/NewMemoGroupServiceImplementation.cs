/*
 * Creates a normal memo group from the memos passed in. It shows a creation dialog over them; if
 * the dialog is confirmed and valid, it creates the group and returns it, and otherwise it returns
 * null. The merit is always Normal.
 */
using System.Collections;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.MemoGroups;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
	internal class NewMemoGroupServiceImplementation : NewGroupService<MemoGroup, Memo>
	{
		internal NewMemoGroupServiceImplementation(ProjectUiSession session) : base(session)
		{
		}

		protected override MemoGroup InternalExecute(Parameters<Memo> parameters)
		{
			// The entities go through the non-generic IEnumerable and Cast, so every element must
			// be a Memo or enumeration throws. The dialog receives a read-only copy.
			var memos = ((IEnumerable)parameters.Entities).Cast<Memo>().ToList().AsReadOnly();
			Common.Managers.Groups.CreateGroupDialogClient dialog = new CreateNormalMemoGroupDialogClient(Session, memos);

			// Both a true dialog result and IsValid are required; the `as` cast yields null if
			// GetGroup returns something other than a MemoGroup.
			if (CreateDialog.Create(parameters.UiService, dialog) == true && dialog.IsValid)
			{
				dialog.Execute(parameters.UiService);
				return dialog.GetGroup() as MemoGroup;
			}

			return null;
		}

		protected override ServiceMerit InternalQueryMerit(Parameters<Memo> parameters)
		{
			return ServiceMerit.Normal;
		}
	}
}
