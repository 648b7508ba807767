namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// Direction in which the caret moves (mshtml.idl CARET_DIRECTION).
    /// </summary>
    public enum _CARET_DIRECTION
    {
        CARET_DIRECTION_INDETERMINATE = 0,
        CARET_DIRECTION_SAME = 1,
        CARET_DIRECTION_BACKWARD = 2,
        CARET_DIRECTION_FORWARD = 3,
        CARET_DIRECTION_Max = 2147483647,
    }
}
