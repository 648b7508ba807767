/*
 * Access levels from ReadOnly (0) to FullAccess (2), numbered by declaration order.
 */
namespace Cydavio.Api.Schema.Client.Monitor
{
	public enum AccessLevel
	{
		ReadOnly,
		ReadWrite,
		FullAccess,
	}
}
