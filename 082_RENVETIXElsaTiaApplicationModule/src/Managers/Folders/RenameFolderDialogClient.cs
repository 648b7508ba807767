/*
 * Sets up the rename dialog for a Folder by passing a RenameFolderAction to
 * RenameEntityDialogClient<Folder>. The base does the renaming, while this class only supplies
 * titles, messages and its two name error texts.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Folders;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Folders
{
    public class RenameFolderDialogClient : RenameEntityDialogClient<Folder>
	{
		public RenameFolderDialogClient (ProjectSession session, Folder folder)
			: base (new RenameFolderAction (session, folder))
		{
            Title = UiStrings.Global__Rename_Folder.UiString ();
            ExecuteTitle = UiStrings.RenameCodeRenameDialogClient__Renaming_Folder.UiString ();
			// folder.Name is read at construction, so the success message carries the folder's
			// name from when the dialog was built.
			ExecuteSuccessMessage = UiStrings.RenameCodeRenameDialogClient__Folder_Renamed〳Colon〵_〳0〵.UiString (folder.Name);
			ExecuteUndoMessage = UiStrings.Global__Rename_Folder.UiString ();
		}

		protected override UiString EntityMustHaveNameErrorMessage
		{
			get { return UiStrings.RenameCodeRenameDialogClient__Folder_must_have_a_name〳Period〵.UiString (); }
		}

		protected override UiString EntityNameIsInvalidErrorMessage
		{
			get { return UiStrings.RenameCodeRenameDialogClient__Folder_name_cannot_be_used〳Period〵.UiString (); }
		}
	}
}
