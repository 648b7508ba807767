/*
 * Search outcome states; Completed is 0, the default value.
 */
namespace Cydavio.Api.Schema.Client.PaperSearch
{
	public enum Status
	{
		Completed,
		Cancelled,
		Partial,
	}
}
