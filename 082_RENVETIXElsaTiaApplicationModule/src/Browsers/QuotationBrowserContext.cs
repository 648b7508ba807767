/*
 * Kinds of context a quotation browser can work in: project, term, tag, memo, their groups, or a
 * query context.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Browsers
{
    public enum QuotationBrowserContext
    {
        Project,
        Term,
        Tag,
        TagGroup,
        Memo,
        MemoGroup,
        QueryContext
    }
}
