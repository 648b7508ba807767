/*
 * Kinds of project objects, item lists and their group lists.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

public enum Classification
{
    Documents,
    Memos,
    Tags,
    NetworkViews,
    DocumentGroups,
    MemoGroups,
    TagGroups,
    NetworkViewGroups,
}
