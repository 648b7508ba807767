/*
 * User roles from Guest (0) through Admin (3), numbered by declaration order.
 */
namespace Cydavio.Api.Schema.Client.Monitor
{
	public enum UserRole
	{
		Guest,
		Member,
		Moderator,
		Admin,
	}
}
