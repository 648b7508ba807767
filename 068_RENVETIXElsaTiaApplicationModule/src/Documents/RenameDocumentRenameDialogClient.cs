/*
 * Sets up the rename dialog for a single document. The base dialog client receives a
 * RenameDocumentAction built from the session and document, and the constructor assigns localized
 * texts and the generic 32-pixel document icon. The two overridden properties return this dialog's
 * own error texts.
 */
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Resources;
using System.Windows.Controls;


namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Documents
{
  #region class RenameDocumentRenameDialogClient

  public class RenameDocumentRenameDialogClient : UI.Controls.Dialogs.RenameEntityDialogClient<Document>
  {
    #region constructor

    public RenameDocumentRenameDialogClient(ProjectSession session, Document document)
       : base(new RenameDocumentAction(session, document))
    {
      Title = I18N.I18N.UiStrings.RenameDocumentRenameDialogClient__this_Title.UiString();
      // The document's name is formatted into the subtitle and success message when the dialog is
      // built, so both keep the old name even after the rename runs.
      Subtitle = (UiString)string.Format(I18N.I18N.UiStrings.RenameDocumentRenameDialogClient__this_Subtitle, document.Name);
      NewNameHeading = I18N.I18N.UiStrings.RenameDocumentRenameDialogClient__this_NewNameHeading.UiString();
      ExecuteTitle = I18N.I18N.UiStrings.RenameDocumentRenameDialogClient__this_ExecuteTitle.UiString();
      ExecuteSuccessMessage =
          (UiString)(string.Format(I18N.I18N.UiStrings.RenameDocumentRenameDialogClient__this_ExecuteSuccessMessage, document.Name));
      ExecuteUndoMessage = I18N.I18N.UiStrings.RenameDocumentRenameDialogClient__this_ExecuteUndoMessage.UiString();
      Image =
        IconLoader.GetImageSource(UI.Resources.Size.Size32, "UI/Entities/GenericDocument".NlsNeutral(),
            null);
    }

    #endregion

    #region implemented abstract members of EntityNameDialogClient

    /// <summary>
    /// Returns a localized resource string; when it appears is up to the base class.
    /// </summary>
    protected override UiString EntityMustHaveNameErrorMessage
    {
      get { return I18N.I18N.UiStrings.RenameDocumentRenameDialogClient.UiString(); }
    }

    protected override UiString EntityNameIsInvalidErrorMessage
    {
      get { return I18N.I18N.UiStrings.RenameDocumentRenameDialogClient2.UiString(); }
    }

    #endregion

    #region properties

    #endregion
  }

  #endregion
}
