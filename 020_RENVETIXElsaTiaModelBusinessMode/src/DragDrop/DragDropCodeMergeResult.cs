/*
 * Returned by DragDropAction when tags are merged; pairs the merge call's boolean result with the
 * tag that received the merge.
 */
#region Using Directives
using RENVETIX.ElsaTia.Model.CoreModel;
#endregion

namespace RENVETIX.ElsaTia.Model.BusinessModel.DragDrop
{
	public class DragDropCodeMergeResult : DragDropResult
	{
		public Tag MergeTarget { get; }
		public bool MergeResult { get; }

		public DragDropCodeMergeResult(bool result, Tag mergeTarget)
		{
			MergeResult = result;
			MergeTarget = mergeTarget;
		}
	}
}
