/*
 * Returned when a drag and drop reparents tags; it stores ReparentTagsAction.Execute's results as
 * given. DragDropAction prepares that action for tags dropped onto a tag or onto no target.
 */
#region Using Directives
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
#endregion

namespace RENVETIX.ElsaTia.Model.BusinessModel.DragDrop
{
	public class DragDropReparentResult : DragDropResult
	{
		#region ctor

		public DragDropReparentResult(IEnumerable<ReparentTagsAction.ReparentResult> results)
		{
			ReparentResults = results;
		}
		#endregion

		#region props
		public IEnumerable<ReparentTagsAction.ReparentResult> ReparentResults { get; }
		#endregion
	}
}
