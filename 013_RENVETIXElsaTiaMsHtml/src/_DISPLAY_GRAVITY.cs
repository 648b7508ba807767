namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// Line on which a display pointer at a line break is shown (mshtml.idl DISPLAY_GRAVITY).
    /// </summary>
    public enum _DISPLAY_GRAVITY
    {
        DISPLAY_GRAVITY_PreviousLine = 1,
        DISPLAY_GRAVITY_NextLine = 2,
        DISPLAY_GRAVITY_Max = 2147483647,
    }
}
