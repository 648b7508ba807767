/*
 * Enumerates the attributes a merge conflict can concern, such as name, content, password,
 * relation source and target, position and extent, colors, and tag or folder parent; Id is the
 * zero default.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    [ValueObject]
    public enum MergeConflictType
    {
        Id,

        Name,

        Color,

        Comment,

        Owner,

        Author,

        Content,

        Password,

        Query,

        Relation,

        Number,

        Location,

        MemoType,

        LineStyle,

        Category,

        Symmetric,

        Source,

        Target,

        Order,

        Position,

        Extent,

        Background,

        Foreground,

        ListType,

        TagType,

        TagParent,

        SynchroPoint,

        FolderParent,
    }
}
