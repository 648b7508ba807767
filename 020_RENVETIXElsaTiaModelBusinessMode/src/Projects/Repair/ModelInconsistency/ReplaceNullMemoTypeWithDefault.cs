/*
 * Assigns the project's default memo type to every reachable memo whose memo type is null. Memos
 * that already have a type are not touched.
 */
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
    internal class ReplaceNullMemoTypeWithDefault : RepairModelInconsistencyRule
    {
        public override void Repair (RepairModelContext context)
        {
            // This is read once before the loop, so all repaired memos get the same default
            // instance.
            MemoType defaultMemoType = context.Session.Project.DefaultMemoType;

            foreach (Memo memo in context.GetAllReachableItems<Memo> ().ToArray ())
            {
                if (memo.MemoType == null)
                {
                    memo.MemoType = defaultMemoType;
                }
            }
        }
    }
}
