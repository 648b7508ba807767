/*
 * Sets up the rename dialog for a Document. A RenameDocumentAction built from the session and
 * document goes to RenameEntityDialogClient<Document>, which does the renaming, while this class
 * only fills in the dialog's texts and its two name error messages.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Documents
{
    public class RenameDocumentRenameDialogClient : RenameEntityDialogClient<Document>
    {
        public RenameDocumentRenameDialogClient (ProjectSession session, Document document)
			: base (new RenameDocumentAction (session, document))
		{
            Title = UiStrings.Global__Rename_Document.UiString ();
            ExecuteTitle = UiStrings.RenameDocumentRenameDialogClient__Renaming_Document.UiString ();
			// The document's name is read here, when the dialog is built, so the success message
			// shows the name the document had at that moment.
			ExecuteSuccessMessage = UiStrings.RenameDocumentRenameDialogClient__Document_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵.UiString (document.Name);
			ExecuteUndoMessage = UiStrings.Global__Rename_Document.UiString ();
		}

        protected override UiString EntityMustHaveNameErrorMessage
        {
            get { return UiStrings.RenameDocumentRenameDialogClient__Document_must_have_a_name〳Period〵.UiString (); }
        }

        protected override UiString EntityNameIsInvalidErrorMessage
        {
            get { return UiStrings.RenameDocumentRenameDialogClient__Document_name_cannot_be_used〳Period〵.UiString (); }
        }
    }
}
