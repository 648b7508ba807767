/*
 * Common base of each result DragDropAction.InternalExecute returns; it may also return null.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.DragDrop
{
	public abstract class DragDropResult
	{
		protected DragDropResult()
		{
		}
	}
}
