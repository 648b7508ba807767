namespace RENVETIX.ElsaTia.ElraVan
{
    public enum ItemType
    {
        /// <summary>
        /// Unknown is zero, the value of an unset field.
        /// </summary>
        Unknown = 0,
        Document = 1,
        Quotation = 2,
        Code = 3,
        Memo = 4,
        DocumentGroup = 5,
        CodeGroup = 6,
        MemoGroup = 7,
        User = 8,
        MediaType = 9,
        Smartness = 10,
        /// <summary>
        /// A document group, or a memo group, as the source group that quotations are grouped by.
        /// </summary>
        DocumentGroupSource = 11,
        MemoGroupSource = 12,
    }
}
