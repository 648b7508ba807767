/*
 * Sets up the rename dialog for a Memo. RenameEntityDialogClient<Memo> receives a RenameMemoAction
 * for the session and memo and does the renaming, while this class supplies the dialog texts and
 * two name error messages.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Memos
{
    public class RenameMemoRenameDialogClient : RenameEntityDialogClient<Memo>
    {
        public RenameMemoRenameDialogClient (ProjectSession session, Memo memo)
			: base (new RenameMemoAction (session, memo))
		{
            Title = UiStrings.Global__Rename_Memo.UiString ();
            ExecuteTitle = UiStrings.RenameMemoRenameDialogClient__Renaming_Memo.UiString ();
			// memo.Name is read when the dialog is built, so the success message names the memo as
			// it was at that point.
			ExecuteSuccessMessage = UiStrings.RenameMemoRenameDialogClient__Memo_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵.UiString (memo.Name);
			ExecuteUndoMessage = UiStrings.Global__Rename_Memo.UiString ();
		}

        protected override UiString EntityMustHaveNameErrorMessage
        {
            get { return UiStrings.RenameMemoRenameDialogClient__Memo_must_have_a_name〳Period〵.UiString (); }
        }

        protected override UiString EntityNameIsInvalidErrorMessage
        {
            get { return UiStrings.Global__Memo_name_cannot_be_used〳Period〵.UiString (); }
        }
    }
}
