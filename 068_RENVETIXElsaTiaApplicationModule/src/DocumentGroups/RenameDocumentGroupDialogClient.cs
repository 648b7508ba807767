/*
 * Configures the rename dialog for a document group. The constructor wraps the group in a
 * RenameDocumentGroupAction for the base dialog client and fills in the localized title, subtitle,
 * heading, execute and undo texts plus a 32-pixel document group icon. The two overridden
 * properties supply the group-specific error texts.
 */
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.Resources;
using System.Windows.Controls;


namespace RENVETIX.ElsaTia.ApplicationModules.Managers.DocumentGroups
{
  #region class RenameDocumentGroupDialogClient

  public class RenameDocumentGroupDialogClient : UI.Controls.Dialogs.RenameEntityDialogClient<DocumentGroup>
  {
    #region constructor

    public RenameDocumentGroupDialogClient(ProjectSession session, DocumentGroup group)
       : base(new RenameDocumentGroupAction(session, group))
    {
      Title = I18N.I18N.UiStrings.RenameDocumentGroupDialogClient__this_Title.UiString();
      // The subtitle and success message are formatted once, with the group's name at
      // construction. They therefore show the name the group had when the dialog opened, not the
      // new one.
      Subtitle = (UiString)string.Format(I18N.I18N.UiStrings.RenameDocumentGroupDialogClient__this_Subtitle, group.Name);
      NewNameHeading = I18N.I18N.UiStrings.RenameDocumentGroupDialogClient__this_NewNameHeading.UiString();
      ExecuteTitle = I18N.I18N.UiStrings.RenameDocumentGroupDialogClient__this_ExecuteTitle.UiString();
      ExecuteSuccessMessage =
          (UiString)(string.Format(I18N.I18N.UiStrings.RenameDocumentGroupDialogClient__this_ExecuteSuccessMessage, group.Name));
      ExecuteUndoMessage = I18N.I18N.UiStrings.RenameDocumentGroupDialogClient__this_ExecuteUndoMessage.UiString();
      Image =
        IconLoader.GetImageSource(UI.Resources.Size.Size32, "UI/Entities/DocumentGroup".NlsNeutral(), null);
    }

    #endregion

    #region implemented abstract members of EntityNameDialogClient

    /// <summary>
    /// Returns a localized resource string for this error case; the base class decides when it is
    /// shown.
    /// </summary>
    protected override UiString EntityMustHaveNameErrorMessage
    {
      get { return I18N.I18N.UiStrings.RenameDocumentGroupDialogClient.UiString(); }
    }

    protected override UiString EntityNameIsInvalidErrorMessage
    {
      get { return I18N.I18N.UiStrings.RenameDocumentGroupDialogClient2.UiString(); }
    }

    #endregion

    #region properties

    #endregion
  }

  #endregion
}
