/*
 * Creates a new memo through a dialog and then opens it for editing. The dialog client is tied to
 * the link target if one is given, otherwise to the folder, otherwise to neither. A memo linked to
 * a quotation with no given name is pre-named from the quotation's location title. If the dialog
 * returns no memo, the result is null; a created memo is opened in edit mode and then returned.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Memos;
using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.TextEditing;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Memos;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
	internal class NewMemoServiceImplementation(ProjectUiSession session) : NewMemoService(session)
	{
		/// <summary>
		/// This override is empty, so no parameter is checked before InternalExecute runs.
		/// </summary>
		protected override void CheckParameters(Parameters parameters)
		{
		}

		protected override Memo InternalExecute(Parameters parameters)
		{
			var memoNameRule = new MemoNamingRule(() => Session.Project.Memos);
			var memoType = Session.Project.DefaultMemoType;
			var linktarget = parameters.LinkTarget;
			string name = parameters.Name;

			// Only a quotation link with no name gets a default name, taken from the title of its
			// location view model built with ShowSource false. A name that is passed in, even an
			// empty one, is kept.
			if (linktarget is Quotation quotation && name == null)
			{
				var viewModel = new LocationContextViewModel(quotation, true)
				{
					ShowSource = false
				};
				name = viewModel.Title;
			}

			CreateMemoDialogClient client;
			// The link target takes precedence: when both a link target and a folder are set, the
			// folder is ignored.
			if (linktarget != null)
			{
				client = new CreateMemoDialogClient(Session, memoType, linktarget) { Name = name };
			}
			else if (parameters.Folder != null)
			{
				client = new CreateMemoDialogClient(Session, memoType, parameters.Folder) { Name = name };

			}
			else
			{
				client = new CreateMemoDialogClient(Session, memoType) { Name = name };
			}

			// A null memo ends the call before any editor opens.
			var memo = MemoHelpers.CreateMemo(parameters.UiService, client);
			if (memo == null)
			{
				return null;
			}

			// The editor opens only after the memo exists. Session is passed on through an `as`
			// cast to ProjectSession.
			EditMemoService.Execute(Session as ProjectSession,
				new EditMemoService.Parameters()
				{
					Memo = memo,
					OpenMode = EditTextService.OpenMode.OpenInEditModus,
					OpenInEditMode = true
				});

			return memo;
		}
	}
}
