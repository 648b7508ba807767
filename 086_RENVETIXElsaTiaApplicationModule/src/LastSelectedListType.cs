/*
 * Names which kind of list was last selected: documents, tags, or their groups.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Tools;

internal enum LastSelectedListType
{
	Document = 0,
	DocumentGroup = 1,
	Tag = 2,
	TagGroup = 3,
}
