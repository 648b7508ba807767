/*
 * Source states; Reachable is 0, the default, and Unconfigured is 2.
 */
namespace Cydavio.Api.Schema.Client.PaperSearch
{
	public enum State
	{
		Reachable,
		Unreachable,
		Unconfigured,
	}
}
