/*
 * Snapshots a memo group into a new normal group built by a CreateNormalMemoGroupAction.
 * CopyItemsTo adds the source group's AllEntries, not only its explicit ones, to the target's
 * ExplicitEntries.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos
{
    public class TakeSnapshotMemoGroupAction : TakeSnapshotAction<MemoGroup, Memo, AddMemosToMemoGroupAction>
    {
        public TakeSnapshotMemoGroupAction(ProjectSession projectSession, MemoGroup group):
            base(projectSession, group, new CreateNormalMemoGroupAction(projectSession))
        {
        }

        protected override void CopyItemsTo(MemoGroup targetGroup)
        {
            targetGroup.ExplicitEntries.AddRange(Group.AllEntries);
        }
    }
}
