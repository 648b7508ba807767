/*
 * Options Male, Female and NonBinary, with implicit values 0 to 2.
 */
namespace Cydavio.Api.Schema.Client.Monitor
{
	public enum Sex
	{
		Male,
		Female,
		NonBinary,
	}
}
