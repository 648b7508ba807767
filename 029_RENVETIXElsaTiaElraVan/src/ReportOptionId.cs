/*
 * Numbers the report options from Unspecified at zero to Hyperlinks at thirteen; the explicit
 * values keep each option's number stable when members are added or moved.
 */
namespace RENVETIX.ElsaTia.ElraVan
{
    public enum ReportOptionId
    {
        Unspecified = 0,
        ChangeLog = 1,
        Groups = 2,
        ContentType = 3,
        Content = 4,
        Comments = 5,
        Documents = 6,
        Tags = 7,
        TransitiveTags = 8,
        LinkedTags = 9,
        Quotations = 10,
        LinkedQuotations = 11,
        Memos = 12,
        Hyperlinks = 13,
    }
}
