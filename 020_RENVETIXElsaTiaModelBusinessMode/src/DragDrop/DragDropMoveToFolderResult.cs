/*
 * Built by DragDropAction.InternalExecute in the move-to-folder case; it stores the results of
 * MoveEntitiesToFolderAction.Execute as given.
 */
#region Using Directives
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
#endregion

namespace RENVETIX.ElsaTia.Model.BusinessModel.DragDrop
{
	public class DragDropMoveToFolderResult : DragDropResult
	{
		public IEnumerable<MoveEntitiesToFolderAction.MoveResult> MoveResults { get; }

		public DragDropMoveToFolderResult(IEnumerable<MoveEntitiesToFolderAction.MoveResult> results)
		{
			MoveResults = results;
		}
	}
}
