namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// What a markup pointer passes over when it looks or moves left or right (mshtml.idl MARKUP_CONTEXT_TYPE): nothing (edge of the markup), text, the start or end of an element's scope, or an element without scope.
    /// </summary>
    public enum _MARKUP_CONTEXT_TYPE
    {
        CONTEXT_TYPE_None = 0,
        CONTEXT_TYPE_Text = 1,
        CONTEXT_TYPE_EnterScope = 2,
        CONTEXT_TYPE_ExitScope = 3,
        CONTEXT_TYPE_NoScope = 4,
        MARKUP_CONTEXT_TYPE_Max = 2147483647,
    }
}
