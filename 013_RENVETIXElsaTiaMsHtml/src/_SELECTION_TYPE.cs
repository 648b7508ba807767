namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// Kind of the current selection (mshtml.idl SELECTION_TYPE).
    /// </summary>
    public enum _SELECTION_TYPE
    {
        SELECTION_TYPE_None = 0,
        SELECTION_TYPE_Caret = 1,
        SELECTION_TYPE_Text = 2,
        SELECTION_TYPE_Control = 3,
        SELECTION_TYPE_Max = 2147483647,
    }
}
