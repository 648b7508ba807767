/*
 * Wraps the linkings returned by LinkAction.Execute when DragDropAction.InternalExecute resolves a
 * drop to linking entities.
 */
#region Using Directives
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
#endregion

namespace RENVETIX.ElsaTia.Model.BusinessModel.DragDrop
{
	public class DragDropLinkResult : DragDropResult
	{
		#region ctor
		public DragDropLinkResult(IEnumerable<Linking> linkings)
		{
			Linkings = linkings;
		}
		#endregion

		#region props
		public IEnumerable<Linking> Linkings { get; }
		#endregion
	}
}
