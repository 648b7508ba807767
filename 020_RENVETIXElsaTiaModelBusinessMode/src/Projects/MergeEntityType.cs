/*
 * Enumerates the entity kinds a merge handles, from documents, tags, quotations and memos through
 * groups, network views, links and users to word lists and folders; Unknown is the zero default.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    /// <summary>
    /// Represents the type of an entity.
    /// <seealso cref="MergeEntity"/>
    /// </summary>
    [ValueObject]
    public enum MergeEntityType
    {
        Unknown,

        Document,

        Tag,

        Quotation,

        Memo,

        NetworkView,

        NetworkViewGroup,

        NetworkViewNode,

        DocumentGroup,

        TagGroup,

        MemoGroup,

        MemoType,

        RelationType,

        Link,

        User,

        Color,

        Project,

        WordList,
        Word,
        Folder,
    }
}
