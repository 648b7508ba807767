namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// Tag identifier of an element (mshtml.idl ELEMENT_TAG_ID), as returned by IMarkupServices.GetElementTagId. Only the two reserved identifiers are named here; the engine's other identifiers pass through as their numeric values.
    /// </summary>
    public enum _ELEMENT_TAG_ID
    {
        TAGID_NULL = 0,
        TAGID_UNKNOWN = 1,
    }
}
