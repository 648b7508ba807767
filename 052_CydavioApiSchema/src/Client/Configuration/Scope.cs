/*
 * Configuration scopes Default, Organization and User, valued 0 to 2.
 */
namespace Cydavio.Api.Schema.Client.Configuration
{
	public enum Scope
	{
		Default,
		Organization,
		User,
	}
}
