/*
 * Runs the dialog that creates a new folder containing the given entities, with one
 * AddEntitiesToNewFolderAction doing both the validating and the creating. Validate copies the
 * typed name into the action and reports its first validation result, and IsValid asks the action
 * directly. ExecuteWorker runs the action and keeps the new folder in Folder.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Folders;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Folders
{
    public class AddEntitiesToNewFolderDialogClient : CreateDialogClient
	{
		private readonly AddEntitiesToNewFolderAction Action;

        public AddEntitiesToNewFolderDialogClient(ProjectSession session, IEnumerable<Entity> items)
        {
            Title = UiStrings.Global__New_Folder_from_Selection.UiString();
            ExecuteUndoMessage = UiStrings.Global__Create_Folder.UiString ();

            Action = new AddEntitiesToNewFolderAction (session, items, UiStrings.Global__New_Folder.UiString());
        }

		public override bool IsValid
		{
			get { return Action.IsValid (); }
		}

		public override UiString Validate (string newName)
		{
			Action.Name = newName;
			// Clearing before fetching makes the results reflect the name just assigned rather
			// than an earlier one.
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
		    // Folder stays null until this runs, and the outcome is Completed whenever Execute
		    // returns.
		    Folder = Action.Execute (workUnit);

            return WorkUnit.WorkOutcome.Completed;
		}
	}
}
