/*
 * Configures the generic snapshot dialog for a tag group. The constructor builds the snapshot
 * action from the session and the group and fills the dialog texts. The overrides pass a chosen
 * name into that action and supply the project's tag groups and the two name error messages.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Managers.TagGroups {
    using System.Collections.Generic;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.I18N;
    using Model.BusinessModel.Groups.Tags;
    using Model.CoreModel;
    using Model.CoreModel.Groups;
    using UI;
    using Groups;

    class SnapshotSmartTagGroupDialogClient : SnapshotSmartGroupDialogClient<TakeSnapshotTagGroupAction, TagGroup> {
        public SnapshotSmartTagGroupDialogClient(ProjectUiSession session, TagGroup existingGroup)
            : base(existingGroup, new TakeSnapshotTagGroupAction(session, existingGroup)) {
                // The group's name is the only format argument. A null existingGroup would fail
                // here or in the action.
                Subtitle = string.Format(UiStrings.SnapshotSmartTagGroupDialogClient__Create_a_snapshot_of_code_group_〳QuotOpen〵〳0〵〳QuotClose〵, existingGroup.Name).UiString();
                ExecuteTitle = UiStrings.SnapshotSmartTagGroupDialogClient__Taking_Code_Group_Snapshot.UiString();
                ExecuteSuccessMessage = UiStrings.SnapshotSmartTagGroupDialogClient__Code_Group_Snapshot_Created.UiString();
                ExecuteUndoMessage = UiStrings.SnapshotSmartTagGroupDialogClient__Create_Code_Group_Snapshot.UiString();
        }

        protected override void SetNewName(string newName) {
            // The name goes straight into the action that the base class was given.
            CreateAction.Name = newName;
        }

        protected override RENVETIX.ElsaTia.Common.UiString GroupMustHaveNameErrorMessage
            => UiStrings.Global__Code_group_must_have_a_name〳Period〵.UiString();

        protected override RENVETIX.ElsaTia.Common.UiString GroupNameIsInvalidErrorMessage 
            => UiStrings.Global__Code_group_name_cannot_be_used〳Period〵.UiString();

        /// <summary>
        /// Returns the project's own tag-group set, not a copy made here.
        /// </summary>
        protected override ISet<TagGroup> GetAllGroups() => CreateAction.Session.Project.TagGroups;
    }
}
