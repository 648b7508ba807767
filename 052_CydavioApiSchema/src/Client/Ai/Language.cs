/*
 * Languages in the Ai namespace, numbered explicitly from English at 0.
 */
namespace Cydavio.Api.Schema.Client.Ai
{
	public enum Language
	{
		English = 0,
		Chinese = 1,
		French = 2,
		German = 3,
		Japanese = 4,
		Spanish = 5,
		Portuguese = 6,
	}
}
