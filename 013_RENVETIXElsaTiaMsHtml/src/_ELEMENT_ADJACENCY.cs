namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// Position next to an element's start or end tag (mshtml.idl ELEMENT_ADJACENCY).
    /// </summary>
    public enum _ELEMENT_ADJACENCY
    {
        ELEM_ADJ_BeforeBegin = 0,
        ELEM_ADJ_AfterBegin = 1,
        ELEM_ADJ_BeforeEnd = 2,
        ELEM_ADJ_AfterEnd = 3,
        ELEMENT_ADJACENCY_Max = 2147483647,
    }
}
