/*
 * Result of a drag and drop quotation merge, which DragDropAction fills from
 * MergeQuotationsAction.Execute's boolean and that action's TargetQuotation.
 */
#region Using Directives
using RENVETIX.ElsaTia.Model.CoreModel;
#endregion

namespace RENVETIX.ElsaTia.Model.BusinessModel.DragDrop
{
	public class DragDropQuotationMergeResult : DragDropResult
	{
		#region props
		public Quotation MergeTarget { get; }
		public bool MergeResult { get; }
		#endregion

		#region ctor
		public DragDropQuotationMergeResult(bool result, Quotation mergeTarget)
		{
			MergeResult = result;
			MergeTarget = mergeTarget;
		}
		#endregion
	}
}
