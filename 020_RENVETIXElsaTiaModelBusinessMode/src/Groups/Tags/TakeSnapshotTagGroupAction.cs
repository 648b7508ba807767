#region Using Directives
#endregion

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags
{
    /// <summary>
    /// An action to take a snapshot from a tag group.
    /// Creates a new normal tag group with a name based on the original one,
    /// containing the same tags the original tag group contains at execution time.
    /// The original group remains unchanged.
    /// </summary>
    public class TakeSnapshotTagGroupAction : TakeSnapshotAction<TagGroup, Tag, AddTagsToTagGroupAction>
    {
        /// <summary>
        /// Creates an action to take a snapshot from a tag group.
        /// </summary>
        /// <param name="projectSession">The session containing the project.</param>
        /// <param name="group">The group from that the snapshot should be taken.</param>
        public TakeSnapshotTagGroupAction(ProjectSession projectSession, TagGroup group)
            : base(projectSession, group, new CreateNormalTagGroupAction(projectSession))
        { }

        /// <summary>
        /// Copies the group's items to another group.
        /// </summary>
        /// <param name="targetGroup">The target group.</param>
        protected override void CopyItemsTo(TagGroup targetGroup)
        {
            // AllEntries is used rather than ExplicitEntries, so a snapshot of a smart group is
            // filled with the items its query yields at execution time. The copy is a plain list
            // of entries, so later changes to the original do not reach the snapshot.
            targetGroup.ExplicitEntries.AddRange(Group.AllEntries);
        }
    }
}
