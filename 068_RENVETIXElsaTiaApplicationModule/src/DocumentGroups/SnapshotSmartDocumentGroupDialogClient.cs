/*
 * Configures the snapshot dialog for a smart document group. The constructor builds a
 * TakeSnapshotDocumentGroupAction for the existing group and fills the dialog's subtitle,
 * progress, success and undo texts. The overrides supply the document-group pieces the generic
 * base needs: where the chosen name goes, the two name error messages, and the set of existing
 * document groups.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Groups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.DocumentGroups
{
  internal class SnapshotSmartDocumentGroupDialogClient : SnapshotSmartGroupDialogClient<TakeSnapshotDocumentGroupAction, DocumentGroup>
  {
    #region Constructors

    /// <summary>
    /// The session is cast to ProjectSession for the action, so the ProjectUiSession passed in must
    /// also be a ProjectSession, or the cast throws InvalidCastException.
    /// </summary>
    public SnapshotSmartDocumentGroupDialogClient(ProjectUiSession session, DocumentGroup existingGroup) : 
      base(existingGroup, new TakeSnapshotDocumentGroupAction((ProjectSession) session, existingGroup))
    {
      // The existing group's name is formatted into the localized subtitle pattern, between the
      // quote markers.
      Subtitle            = (UiString) string.Format(UiStrings.SnapshotSmartDocumentGroupDialogClient__Create_a_snapshot_of_document_group_〳QuotOpen〵〳0〵〳QuotClose〵, existingGroup.Name);
      ExecuteTitle        = UiStrings.SnapshotSmartDocumentGroupDialogClient__Taking_Document_Group_Snapshot.UiString();
      ExecuteSuccessMessage = UiStrings.SnapshotSmartDocumentGroupDialogClient__Document_Group_Snapshot_Created.UiString();
      ExecuteUndoMessage  = UiStrings.SnapshotSmartDocumentGroupDialogClient__Create_Document_Group_Snapshot.UiString();
    }

    #endregion


    #region Overrides of SnapshotSmartGroupDialogClient<TakeSnapshotDocumentGroupAction,DocumentGroup>

    protected override void SetNewName(string newName)
    {
      // The entered name is stored on the snapshot action built in the constructor, not on the
      // dialog itself.
      CreateAction.Name = newName;
    }

    protected override UiString GroupMustHaveNameErrorMessage
    {
      get { return UiStrings.Global__Document_group_must_have_a_name〳Period〵.UiString(); }
    }

    protected override UiString GroupNameIsInvalidErrorMessage
    {
      get { return UiStrings.Global__Document_group_name_cannot_be_used〳Period〵.UiString(); }
    }

    /// <summary>
    /// The set is read through the action's session, so it is the document groups of that session's
    /// project.
    /// </summary>
    protected override ISet<DocumentGroup> GetAllGroups()
    {
      return CreateAction.Session.Project.DocumentGroups;
    }

    #endregion
  }
}
