/*
 * Adapts the generic smart-group snapshot dialog to memo groups. The constructor builds a
 * take-snapshot action for the given session and group and hands both to the base class, then sets
 * the memo-specific subtitle, progress, success and undo texts. The overrides give the base class
 * the memo-group error wording, a way to put the chosen name onto the action, and the project's
 * memo groups.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Groups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.MemoGroups
{
    #region Class SnapshotSmartMemoGroupDialogClient

    /// <summary>
    /// Handles logic for taking snapshots of smart memo groups
    /// </summary>
    internal class SnapshotSmartMemoGroupDialogClient : SnapshotSmartGroupDialogClient<TakeSnapshotMemoGroupAction, MemoGroup>
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of this class from a particular <paramref name="session"/>
        /// </summary>
        /// <param name="session">The project session in which the memo group resides</param>
        /// <param name="existingGroup">The memo group to create a snapshot of</param>
        public SnapshotSmartMemoGroupDialogClient(ProjectUiSession session, MemoGroup existingGroup)
            : base(existingGroup, new TakeSnapshotMemoGroupAction(session, existingGroup))
        {
            // The existing group's name fills the single {0} placeholder, and the formatted text
            // is cast to UiString.
            Subtitle = (UiString)string.Format(UiStrings.SnapshotSmartMemoGroupDialogClient__Create_a_snapshot_of_memo_group_〳QuotOpen〵〳0〵〳QuotClose〵, existingGroup.Name);
            ExecuteTitle = UiStrings.SnapshotSmartMemoGroupDialogClient__Taking_Memo_Group_Snapshot.UiString();
            ExecuteSuccessMessage = UiStrings.SnapshotSmartMemoGroupDialogClient__Memo_Group_Snapshot_Created.UiString();
            ExecuteUndoMessage = UiStrings.SnapshotSmartMemoGroupDialogClient__Create_Memo_Group_Snapshot.UiString();
        }

        #endregion Constructor

        #region Methods

        #region Protected Methods

        /// <inheritdoc />
        protected override void SetNewName(string newName)
        {
            // The name is written onto the snapshot action rather than kept in this class, so the
            // action executed later carries it.
            CreateAction.Name = newName;
        }

        #endregion Protected Methods

        #endregion Methods

        #region Properties

        #region Protected Properties

        /// <inheritdoc />
        protected override UiString GroupMustHaveNameErrorMessage => UiStrings.Global__Memo_group_must_have_a_name〳Period〵.UiString();

        /// <inheritdoc />
        protected override UiString GroupNameIsInvalidErrorMessage => UiStrings.Global__Memo_group_name_cannot_be_used〳Period〵.UiString();

        /// <inheritdoc />
        protected override ISet<MemoGroup> GetAllGroups()
        {
            // The set is read from the project of the action's session, which is the session
            // passed to the constructor.
            return CreateAction.Session.Project.MemoGroups;
        }

        #endregion Protected Properties

        #endregion Properties
    }

    #endregion Class SnapshotSmartMemoGroupDialogClient
}
