/*
 * Entity kinds for text queries, numbered from zero in order. Sources, Memos and Codes reuse the
 * values of Document, Memo and Tag, so ToString on those values may return either name, and a
 * switch cannot list both names of a pair.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery
{
    public enum EntityTypeClassification
    {
        Document,
        Memo,
        Tag,
        Quotation,
        NetworkView,
        DocumentFolder,
        MemoFolder,
        TagFolder,
        NetworkViewFolder,
        DocumentGroup,
        MemoGroup,
        TagGroup,
        NetworkViewGroup,
        CodeLink,
        HyperLink,
        Project,
        User,
        Folder,
        CodingsOnly,
        Motives,

        /// <summary>Same as <see cref="Document"/>.</summary>
        Sources = Document,

        /// <summary>Same as <see cref="Memo"/>.</summary>
        Memos = Memo,

        /// <summary>Same as <see cref="Tag"/>.</summary>
        Codes = Tag
    }
}
