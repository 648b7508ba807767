/*
 * One list level: its index and text indent in twips.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
	internal interface IListLevelDescription
	{
		int LevelIndex { get; }
		int TextIndentInTwips { get; }
	}
}
