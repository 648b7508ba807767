using System;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.DataInconsistency
{
    /// <summary>
    /// Repair rule for memo-group links. Each link can be registered twice, once for a missing memo
    /// and once for a missing memo group, and each registration is fixed separately.
    /// </summary>
    internal class MemoGroupAssociationRule : RepairDataInconsistencyRule
    {
        /// <summary>
        /// Registers the memo-group associations whose memo or memo group cannot be found in the project,
        /// so that they can be fixed up once the missing objects have been resolved.
        /// </summary>
        /// <param name="context">The repair context</param>
        public override void Examine(RepairDataContext context)
        {
            var groupMemos = context.GetItems<MemoGroupMemo>();

            foreach (var groupMemo in groupMemos)
            {
                // The memo id is checked on its own, so a link whose memo and group are both gone
                // lands in both missing lists.
                if (!context.IsValidObjectId<Memo>(groupMemo.MemoId))
                    context.MissingMemoAssociations.RegisterMissingObject(groupMemo.MemoId, groupMemo, FixMemoAssociation);

                if (!context.IsValidObjectId<MemoGroup>(groupMemo.MemoGroupId))
                    context.MissingMemoGroupAssociations.RegisterMissingObject(groupMemo.MemoGroupId, groupMemo, FixMemoGroupAssociation);
            }
        }

        private void FixMemoAssociation(ProjectLibraryObject obj, Memo memo, RepairDataContext context)
        {
            var groupMemo = (MemoGroupMemo)obj;

            // The stored memo id is cleared before the memo is attached, so the link never keeps
            // the dangling id. The memo passed in may be null when it could not be resolved.
            MemoGroupMemo.Properties.MemoIdProperty.SetValue(groupMemo, context.Transaction, Guid.Empty);

            groupMemo.SetMemo(memo);
        }

        private void FixMemoGroupAssociation(ProjectLibraryObject obj, MemoGroup group, RepairDataContext context)
        {
            var groupMemo = (MemoGroupMemo)obj;

            // Clears the dangling group id through the current transaction before the resolved
            // group, possibly null, is attached.
            MemoGroupMemo.Properties.MemoGroupIdProperty.SetValue(groupMemo, context.Transaction, Guid.Empty);

            groupMemo.SetMemoGroup(group);
        }
    }
}
