/*
 * Message roles, implicitly numbered 0 to 3 in declaration order.
 */
namespace Cydavio.Api.Schema.Client.Ai
{
	public enum Role
	{
		System,
		User,
		Assistant,
		Tool,
	}
}
