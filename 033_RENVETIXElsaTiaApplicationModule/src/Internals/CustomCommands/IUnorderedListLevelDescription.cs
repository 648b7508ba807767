/*
 * Unordered list level that adds a display string, its font name and a separator character.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
	internal interface IUnorderedListLevelDescription : IListLevelDescription
	{
		string DisplayString { get; }
		string DisplayStringFontName { get; }
		char Separator { get; }
	}
}
