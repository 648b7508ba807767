/*
 * Runs the dialog that creates a folder for a given content type, optionally under a parent
 * folder, and with no parent the action receives null. A single CreateFolderAction, seeded with
 * the localized new-folder name, does the validating and the creating. ExecuteWorker stores the
 * action's result in Folder.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Folders;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Folders
{
    public class CreateFolderDialogClient : CreateDialogClient
	{
        private readonly CreateFolderAction Action;

        public CreateFolderDialogClient(ProjectSession session, EntityType contentType, Folder parentFolder = null)
        {
            Title = UiStrings.Global__Create_Folder.UiString();
            ExecuteUndoMessage = UiStrings.Global__Create_Folder.UiString();

            Action = new CreateFolderAction(UiStrings.Global__New_Folder.UiString (), session, contentType, parentFolder);
        }

		public override bool IsValid
		{
			get { return Action.IsValid (); }
		}

		public override UiString Validate (string newName)
		{
			Action.Name = newName;
			// Old validation results are discarded first, so the first result returned belongs to
			// newName. When there is no result the name is valid and the method yields
			// UiString.Null.
			Action.ClearValidationResults ();

			var result = Action.GetValidationResults ().FirstOrDefault ();
			if (result == null)
			{
				return UiString.Null;
			}

			return result.DefaultErrorText;
		}

		public Folder Folder { get; private set; }

		public override WorkUnit.WorkOutcome ExecuteWorker(AsyncWorkUnit workUnit)
		{
		    Folder = Action.Execute (workUnit);

            return WorkUnit.WorkOutcome.Completed;
		}
    }
}
