namespace RENVETIX.ElsaTia.Model
{
    /// <summary>
    /// Kinds of entity that a deep link can point to.
    /// </summary>
    public enum DeepLinkEntityType
    {
        Quotation, Document, Memo, Code, Network,

        DocumentGroup, MemoGroup, CodeGroup, NetworkGroup,

        Project,

        Folder,

        /// <summary>
        /// Names the MCP server uses for the kinds above.
        /// </summary>
        Node = Network, NodeGroup = NetworkGroup,
        GroupDocument = DocumentGroup, GroupMemo = MemoGroup, GroupCode = CodeGroup, GroupNetwork = NetworkGroup,
    }
}
