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
    }
}
