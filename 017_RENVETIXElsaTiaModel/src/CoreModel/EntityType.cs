namespace RENVETIX.ElsaTia.Model.CoreModel
{
    /// <summary>
    /// The numbers are explicit and may be stored, so existing values must not be renumbered.
    /// </summary>
    public enum EntityType
    {
        Unknown = 0,
        Entity = 1,
        Group = 2,
        Document = 3,
        Memo = 4,
        MemoType = 5,
        Quotation = 6,
        Query = 7,
        Link = 8,
        Medium = 9,
        Project = 10,
        Tag = 11,
        User = 12,
        Layer = 13,
        RelationType = 14,
        NetworkView = 15,
        Color = 16,
        Comment = 17,
        Transcript = 18,
        Folder = 19,
        /// <summary>
        /// A location table, which associates documents with table rows.
        /// </summary>
        DocumentAssociation = 20,
        /// <summary>
        /// A row of a location table.
        /// </summary>
        LocationTableRow = 21,

        /// <summary>
        /// Names callers use for the types above (folder contents, groups, colours).
        /// </summary>
        Codes = Tag, CodeFolder = Tag, TagFolder = Tag,
        Network = NetworkView, GraphicalView = NetworkView,
        ColorDefinition = Color,
        EntityGroup = Group, TagGroup = Group, Category = Group,
        DocumentBase = Document,

        /// <summary>
        /// Named by the merge conflicts of transcript synchro points; it has its own number.
        /// </summary>
        New = 22,

        /// <summary>
        /// Kinds that the comment editor and the diagrams name beside the types above, in the same
        /// switches, so each has its own number.
        /// </summary>
        Family = 23,
        Object = 24,
        CoOccurrence = 25,
        Atom = 26,
        Note = 27,

        /// <summary>
        /// The documents' name in the open-entity service and in folders' content types.
        /// </summary>
        Source = Document,

        /// <summary>
        /// More names callers use for the types above: codes, relations, groups (an "everything"
        /// query term is a group term), documents, folders' content types, a network as a
        /// deep-link node, links between codes and quotations, and "not set".
        /// </summary>
        Code = Tag, TAG_FOLDER = Tag,
        Relation = RelationType,
        CodeGroup = Group, DocumentGroup = Group, Groups = Group, Everything = Group,
        PrimaryDocument = Document, DocumentFolder = Document,
        MemoFolder = Memo,
        Node = NetworkView, NetworkFolder = NetworkView, NetworkViewFolder = NetworkView,
        TagQuotationLink = Link,
        None = Unknown, NotSet = Unknown, Undefined = Unknown,

        /// <summary>
        /// Kinds that callers test beside the types above (the report counts text documents apart
        /// from documents), so each has its own number.
        /// </summary>
        TextDocument = 28,
        Hyperlink = 29,
        ProjectUrl = 30,
        MediaSource = 31,
        File = 32,
        TextLocation = 33,
        AtlasTiSession = 34,
    }
}
