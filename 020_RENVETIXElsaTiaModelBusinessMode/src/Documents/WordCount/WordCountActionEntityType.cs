/*
 * Enumerates the entity kinds a word count action works on; Unknown, the zero value, is the
 * default.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount
{
    [ValueObject]
    public enum WordCountActionEntityType
    {
        Unknown,
        Document,
        DocumentGroup,
        Tag,
        TagGroup,
        Quotation,
        Memo,
        MemoGroup,
    }
}
