/*
 * Says which transfer operation a remembered folder path belongs to.
 */
namespace RENVETIX.ElsaTia.ProjectTransfer
{
	public enum TaskType
	{
		Undefined,
		Import,
		Export,
		Merge,
		Any
	}
}
