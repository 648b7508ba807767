namespace RENVETIX.ElsaTia.ElraVan
{
    public enum GroupingType
    {
        /// <summary>
        /// Nothing is zero, so an unset grouping means no grouping.
        /// </summary>
        Nothing = 0,
        Codes = 1,
        CodeGroups = 2,
        Smartness = 3,
        Documents = 4,
        DocumentGroups = 5,
        Type = 6,
        MemoGroups = 7,
        CreatingUser = 8,
        ModifyingUser = 9,
        Sources = 10,
        SourceGroups = 11,
        /// <summary>
        /// The report generator's name for no grouping.
        /// </summary>
        Undefined = Nothing,
    }
}
