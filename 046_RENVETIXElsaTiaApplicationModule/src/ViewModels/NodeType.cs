/*
 * Kinds of node: single items such as documents, memos, quotations and tags, plus folders and
 * groups of four kinds.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels
{
	public enum NodeType
    {
        Document,
        Memo,
        Network,
        Quotation,
        Tag,
        Folder,
        DocumentGroup,
        MemoGroup,
        NetworkGroup,
        TagGroup,
    }
}
