/*
 * Decision values None, Any and Some, implicitly numbered 0 to 2.
 */
namespace Cydavio.Api.Schema.Client.Monitor
{
	public enum OneDecision
	{
		None,
		Any,
		Some,
	}
}
