/*
 * Categories of project objects: documents, associated documents, memos, tags and network views,
 * plus groups of four of them.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    public enum Classification
    {
        Documents,
        AssociatedDocuments,
        Memos,
        Tags,
        NetworkViews,
        DocumentGroups,
        MemoGroups,
        TagGroups,
        NetworkViewGroups
    }
}
