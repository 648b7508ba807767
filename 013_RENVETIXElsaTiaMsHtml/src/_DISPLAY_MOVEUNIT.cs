namespace RENVETIX.ElsaTia.MsHtml
{
    /// <summary>
    /// Unit by which a display pointer moves (mshtml.idl DISPLAY_MOVEUNIT).
    /// </summary>
    public enum _DISPLAY_MOVEUNIT
    {
        DISPLAY_MOVEUNIT_PreviousLine = 1,
        DISPLAY_MOVEUNIT_NextLine = 2,
        DISPLAY_MOVEUNIT_CurrentLineStart = 3,
        DISPLAY_MOVEUNIT_CurrentLineEnd = 4,
        DISPLAY_MOVEUNIT_TopOfWindow = 5,
        DISPLAY_MOVEUNIT_BottomOfWindow = 6,
        DISPLAY_MOVEUNIT_Max = 2147483647,
    }
}
